using UnityEngine;
using UnityEngine.UI;
using Sfs2X.Entities.Data;
using System;

/// <summary>
/// This class is responsible for the player can see the Youtube video tutorial guess card 
/// </summary>
public class TrainningYoutubeController : MonoBehaviour {

	public Text descText;

	private int puzzleId;
	private string url;
	private int numToShow = 1;

	/// <summary>
	/// The user click on card then show the Youtube movie with the guess card tutorial
	/// </summary>
	public void clickOn()
	{
		// Zero means no puzzle has been set yet, so the click neither opens a page nor records
		// tracking.
		if (puzzleId != 0) {
			if (url != null) {
				Application.OpenURL (url);
			}

			ClickYoutubeTracking tracking = new ClickYoutubeTracking (puzzleId);
			tracking.tracking ();
		}
	}

	/// <summary>
	/// Sets the puzzle identifier for show the specific video and text
	/// </summary>
	/// <param name="id">Identifier.</param>
	public void setPuzzleId(int id){
		this.puzzleId = id;

		// The puzzle is looked up by its id as a decimal string, e.g. id 12 uses key "12".
		ISFSObject puzzle = RuntimeCenterData.TRAINING_PUZZLE.GetSFSObject (this.puzzleId.ToString());

		// Without "youtube_id" the URL is cleared.
		this.url = null;
		if (puzzle.ContainsKey("youtube_id")) {
			string urlVideo = puzzle.GetUtfString ("youtube_id");
			this.setUrl (urlVideo);
		}

		// The description is set even when the puzzle has no video.
		this.descText.text = new YoutubeDescLanguage().getText ();
	}

	/// <summary>
	/// Sets the URL for open Youtube video with the specific ID
	/// </summary>
	/// <param name="urlVideo">URL video.</param>
	private void setUrl(string urlVideo){
		this.url = String.Format ("https://www.youtube.com/watch?v={0}", urlVideo);
	}
}
