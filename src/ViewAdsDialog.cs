/*
 * Shows the reward for watching an ad. static show instantiates the dialog under a parent and
 * fills it in. The icon and amount come from the first key of the reward object, and
 * claimVideoReward closes the dialog.
 */
using Sfs2X.Entities.Data;
using UnityEngine;
using UnityEngine.UI;

public class ViewAdsDialog : BaseDialog {
    

        [Header("Spite Reward")]
        public Sprite coinSpr;
        public Sprite breadSpr;
        public Sprite powerStoneSpr;
        public Sprite diamondSpr;
        public Sprite ticketSpr;
        public Sprite scrollSpr;
     
        [Header("Reward")]
        public Image icon;
        public Text reward_text;
        public Text title;
        public Text text_button;
        public ViewAdsUIController controller;


        /// <summary>
        /// The reward is filled in before the controller is assigned, and the controller may be
        /// null.
        /// </summary>
        public static ViewAdsDialog show(Transform parent, ISFSObject reward
            , ViewAdsUIController controller = null ) {
            var path = "Prefabs/Dialogs/ViewAdsDialog/ViewAdsDialog";
            var prefab = Resources.Load<GameObject>(path);
            var gameObject = Instantiate(prefab);
            // SetParentJob attaches the new dialog to the given parent.
            new SetParentJob(gameObject.transform, parent, false, false).exe();

            var dialog = gameObject.GetComponent<ViewAdsDialog>();
            dialog.setData(reward);
            dialog.controller = controller;
            return dialog;
        }

  
        /// <summary>
        /// The title is a fixed English string, and the button uses the localized OK text.
        /// </summary>
        public  void setData(ISFSObject reward) {
            setIconAndValue(reward);
             // title
             title.text = "Get Reward";
             // button text
             text_button.text = new OkLanguage().getText();
        }

        private void setIconAndValue(ISFSObject reward) {
            string[] keys = reward.GetKeys();
            // An empty reward destroys the dialog. Unity performs the destroy at the end of the
            // frame, so show still returns the component, and setData still sets the title and
            // button text.
            if (keys.Length <= 0) {
                Destroy(gameObject);
                return;
            }

            // Only the first key is shown. For example, {"d": 50} gives the diamond sprite and "+
            // 50". An unknown key leaves the icon and text as the prefab has them.
            var key = keys[0];
            if ("g".Equals(key)) {
                icon.sprite = coinSpr;
                reward_text.text = "+ " + reward.GetInt("g");
            }
            else if ("f".Equals(key)) {
                icon.sprite = breadSpr;
                reward_text.text = "+ " + reward.GetInt("f");
            }
            else if ("d".Equals(key)) {
                icon.sprite = diamondSpr;
                reward_text.text = "+ " + reward.GetInt("d");
            }
            else if ("ps".Equals(key)) {
                icon.sprite = powerStoneSpr;
                reward_text.text = "+ " + reward.GetInt("ps");
            }
            else if ("t".Equals(key)) {
                icon.sprite = ticketSpr;
                reward_text.text = "+ " + reward.GetInt("t");
            }
            else if ("scroll".Equals(key)) {
                icon.sprite = scrollSpr;
                reward_text.text = "+ " + reward.GetInt("scroll");
            }
        }

        /// <summary>
        /// Claiming only closes the dialog; no request is sent from here.
        /// </summary>
        public void claimVideoReward() {
            Destroy(gameObject);
        }
        
}
