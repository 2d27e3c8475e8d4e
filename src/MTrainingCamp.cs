/*
 * Wraps training camp master records (id, name, puzzle ids, land and headquarters requirement) and
 * pairs each with the player's progress held in an SFSTrainingCamp. Utils builds the camp map,
 * narrows it to one land, and then convert2Value wraps each camp with the same progress object as
 * a TrainingCampValue. TrainingCampValue reads the recorded puzzle for its stage from that
 * progress. From it, it derives the next puzzle, whether the stage is finished and the finish
 * count.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;
using TorlaLia;

public class MTrainingCamp {
	
	public MTrainingCamp(ISFSObject trainingCamp)
	{
		this.trainingCamp = trainingCamp;
	}

	public ISFSObject trainingCamp {get;private set;}

	public int id {
		get{return trainingCamp.GetInt(Params.KEY_ID_INT);}
	}

	public string name {
		get{return trainingCamp.GetUtfString(Params.KEY_NAME_STRING);}
	}

	public int[] puzzelIds {
		get{ return trainingCamp.GetIntArray(Params.KEY_PUZZLE_INT_ARRAY);}
	}

	public int landId {
		get{ return trainingCamp.GetInt(Params.KEY_LAND_ID_INT);}
	}

	public int hqLevelRequire {
		get{ return trainingCamp.GetInt(Params.KEY_HQ_LEVEL_REQUIRE_INT);}
	}
	#region Utils

	public class Utils {
		public static Dictionary<int, MTrainingCamp> toDic(ISFSObject obj) {

			Dictionary<int, MTrainingCamp> map = new Dictionary<int, MTrainingCamp>();
			string[] keys = obj.GetKeys();
			foreach (string key in keys) {
				MTrainingCamp item = new MTrainingCamp(obj.GetSFSObject(key));
				map.Add(item.id, item);
			}
			return map;
		}

		/// <summary>
		/// Returns a new dictionary holding only camps on landId; the input map is not changed.
		/// </summary>
		public static Dictionary<int, MTrainingCamp> filter(Dictionary<int, MTrainingCamp> all, int landId) {
			Dictionary<int, MTrainingCamp> map = new Dictionary<int, MTrainingCamp>();
			foreach (var item in all) {
				if (item.Value.landId == landId) {
					map[item.Key] = item.Value;
				}
			}
			return map;
		}

		/// <summary>
		/// Every value shares the same sfsTrainingCamp, which may be null because puzzleId checks
		/// for it.
		/// </summary>
		public static Dictionary<int, TrainingCampValue> convert2Value(Dictionary<int, MTrainingCamp> all, SFSTrainingCamp sfsTrainingCamp) {
			Dictionary<int, TrainingCampValue> map = new Dictionary<int, TrainingCampValue>();
			foreach (var item in all) {
				TrainingCampValue value = new TrainingCampValue(sfsTrainingCamp, item.Value);
				map[item.Key] = value;
			}
			return map;
		}
        
    }

	public class TrainingCampValue {

		public TrainingCampValue(SFSTrainingCamp sfsTrainingCamp,MTrainingCamp mTrainingCamp) {
			this.sfsTrainingCamp = sfsTrainingCamp;
			this.mTrainingCamp = mTrainingCamp;
		}

		public SFSTrainingCamp sfsTrainingCamp {
			get;private set;
		}

		public MTrainingCamp mTrainingCamp;
		public int stage {
			get{return mTrainingCamp.id;}
		}

		public int puzzleId {
			
			get{
				// A null progress object and a stage missing from stageDictionary both read as 0,
				// meaning no puzzle recorded.
				if (sfsTrainingCamp == null || !sfsTrainingCamp.stageDictionary.ContainsKey(stage)) {
					return 0;
				} else {
					return sfsTrainingCamp.stageDictionary[stage];
				}
			}
		}

		public MTrainingPuzzle puzzle {
			// Looks up master puzzle data for nextPuzzleId, not for the recorded puzzleId.
			get{ return MasterDataController.instance.trainingPuzzelDatas[nextPuzzleId];}
		}

		/// <summary>
		/// With nothing recorded, returns the camp's first puzzle id, so puzzelIds must be
		/// non-empty. Otherwise it advances by one only while the last digit is 3 or less: 1013
		/// becomes 1014, but 1014 stays 1014.
		/// </summary>
		public int nextPuzzleId {
			get{
				int puzzleId = this.puzzleId;
				if (puzzleId == 0) {
					puzzleId = mTrainingCamp.puzzelIds[0];
				} else if (puzzleId%10 <= 3) {
					puzzleId++;
				}
				return puzzleId;
			}
		}

		/// <summary>
		/// True once nextPuzzleId stops advancing, which happens for a recorded id whose last digit
		/// is 4 or more, such as 1014.
		/// </summary>
		public bool isFinishStage {
			get{ return this.puzzleId == this.nextPuzzleId;}
		}

		/// <summary>
		/// The last decimal digit of the recorded id: 0 when nothing is recorded, and 4 for 1014.
		/// </summary>
		public int finishCount {
			get{ return this.puzzleId %10;}
		}
	}
    #endregion

    #region Params
    public class Params
    {
        public const string KEY_ID_INT = "id";
        public const string KEY_NAME_STRING = "name";
        public const string KEY_PUZZLE_INT_ARRAY = "puzzle_id";
        public const string KEY_LAND_ID_INT = "land_id";
        public const string KEY_HQ_LEVEL_REQUIRE_INT = "hq_training";
    }
    #endregion
}
