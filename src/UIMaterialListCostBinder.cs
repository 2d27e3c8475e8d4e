using UnityEngine;
using Sfs2X.Entities.Data;

/// <summary>
/// The UI component provide UI for provide widget show the cost and materialId
/// </summary>
/// compare : UIMaterialCostBinder
/// Link to the UIMaterialCostBinder , yon can see how this class is used
[DisallowMultipleComponent]
public class UIMaterialListCostBinder : MonoBehaviour
{

    [SerializeField]
    private UIMaterialCostBinder[] uiMaterialCostBinders;

    /// <summary>
    /// cost : { 
    ///     materialId : cost
    /// }
    /// </summary>
    /// <param name="userMaterials"></param>
    /// <param name="materialCost"></param>
    public void setRequirematerials(ISFSObject userMaterials, ISFSObject materialCost)
    {
        string[] keys = materialCost.GetKeys();
        for (int i = 0; i < uiMaterialCostBinders.Length; i++)
        {
            if (i < keys.Length)
            {
                string material = keys[i];
                int cost = materialCost.GetInt(material);
                // Holds the amount the user owns, and is zero when the user has none of that
                // material.
                int requireValue = 0;
                if (userMaterials.ContainsKey(material))
                {
                    requireValue = userMaterials.GetInt(material);
                }
                if (i < this.uiMaterialCostBinders.Length)
                {
                    // Keys are material ids as strings and are parsed to int for the icon.
                    this.uiMaterialCostBinders[i].setMaterialCost(int.Parse(material), cost, requireValue);
                }
                this.uiMaterialCostBinders[i].gameObject.SetActive(true);
            }
            else
            {
                this.uiMaterialCostBinders[i].gameObject.SetActive(false);
            }
        }
    }
}
