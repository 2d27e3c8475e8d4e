/*
 * A table cell that shows event material tiles and decides whether the reward can be claimed.
 * showStringEvent treats each character of keyReward as a material key and uses up one unit from
 * data per occurrence, so a repeated character needs repeated units. showMaterial compares held
 * counts in data with required counts in keyData and shows each as "held/needed". Both reset
 * isCanClaim to true, then set it false as soon as any material falls short. Tiles are spawned
 * from prefab into content, and clear empties both containers.
 */
using UnityEngine;
using Tacticsoft;
using Sfs2X.Entities.Data;
using UnityEngine.UI;


public class RewardEventItem : TableViewCell {
    public Transform content;
    public Transform contentReward;
    public Button button;
    public TextPic text;
    ISFSObject data;

    ISFSObject keyData;
    string keyReward;

    GameObject prefab;

    bool isCanClaim = true;
    
    public void setData(string keyReward)
    {        
    }

    public void ShowDataReward()
    {
    }

    public void showStringEvent()
    {
        char[] keys = keyReward.ToCharArray();
        isCanClaim = true; 
        for (int i = 0;i < keys.Length; i++)
        {
            string key = keys[i].ToString();
            if (data.ContainsKey(key) && data.GetInt(key) > 0)
            {
                int value = data.GetInt(key);
                // The decrement is written back into data, so each character uses up a unit. With
                // a count of 1 and keyReward "aa", the first tile is enough and the second is
                // short, and a later call sees the reduced count.
                data.PutInt(key, value - 1);
                bornItem(true, key,i);
            }
            else
            {
                bornItem(false, key,i);
                isCanClaim = false; 
            }
        }
    }

    void clear()
    {
        for (int i = 0; i < content.childCount; i++)
        {
            // Destroy takes effect at the end of the frame, so childCount does not shrink while
            // this loop runs by index.
            Destroy(content.GetChild(i).gameObject);
        }

        for (int i = 0; i < contentReward.childCount; i++)
        {
            Destroy(contentReward.GetChild(i).gameObject);
        }
    }

    public void showMaterial()
    {
        string[] keys = keyData.GetKeys();
        isCanClaim = true;

        for (int i = 0; i < keys.Length; i++)
        {
            string key = keys[i];
            
            if (data.ContainsKey(key))
            {
                // Held 3 against needed 5 shows "3/5" and blocks claiming; 5 or more held allows
                // it.
                bornItem(string.Format("{0}/{1}", data.GetInt(key), keyData.GetInt(key)) , key);

                if (data.GetInt(key) < keyData.GetInt(key))
                {
                    isCanClaim = false;
                }
            }
            else
            {
                // A material absent from data counts as zero held and always blocks claiming.
                bornItem("0/" + keyData.GetInt(key), key);
                isCanClaim = false;
            }          
        }
    }

    void bornItemReward(Sprite icon,string text)
    {
        GameObject go = Instantiate(prefab);
        go.transform.SetParent(contentReward, false);
        MaterialEventItem mat = go.GetComponent<MaterialEventItem>();
        mat.setData(icon,text);
    }

    void bornItem(string text,string icon)
    {
        GameObject go = Instantiate(prefab);
        go.transform.SetParent(content, false);
        MaterialEventItem mat = go.GetComponent<MaterialEventItem>();
        mat.setData(WordAtlas.getSprite(icon),text);
    }

    void bornItem(bool isEnough, string icon,int row)
    {
        GameObject go = Instantiate(prefab);
        go.transform.SetParent(content,false);
        MaterialEventItem mat = go.GetComponent<MaterialEventItem>();
        mat.setData(WordAtlas.getSprite(icon),isEnough);
    }
    

    public void getReward()
    {}
}
