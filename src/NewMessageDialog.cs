/*
 * Shows a short chat notice built from the "n" and "m" strings of an SFS object. The notice is
 * parented under the overlay canvas and plays its appear animation. After three seconds it
 * switches to the disappear animation.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewMessageDialog : MonoBehaviour {
    public Text user;
    public Text message;
    public Animator animator;

    public void setData(string _user, string mes)
    {
        user.text = _user+" : ";
        message.text = mes;
        playAnimAppear();
        // The method is invoked by name, so renaming dissapear silently stops the fade-out.
        Invoke("dissapear", 3);
    }

    void playAnimAppear()
    {
        animator.Play("NewMessage");
    }

    void dissapear()
    {
        animator.Play("Dissappear");
    }

    public void destroy(int i)
    {
        // Only an argument of 0 destroys the notice.
        if (i == 0) Destroy(gameObject);
    }

    public void OnDisable()
    {
        // Disabling the object for any reason destroys it.
        Destroy(gameObject);
    }

    public static NewMessageDialog show(Sfs2X.Entities.Data.ISFSObject m)
    {
        string prefabPath = "Prefabs/Dialogs/NewMessageDialog/NewMessageDialog";
        var user = m.GetUtfString("n");
        var text = m.GetUtfString("m");

        GameObject prefab = UnityEngine.Resources.Load<GameObject>(prefabPath);
        var invite = GameObject.Instantiate(prefab).GetComponent<NewMessageDialog>();
        new SetParentJob(invite.transform, OverlayCanvasController.getIns().transform).exe();

        invite.GetComponent<NewMessageDialog>().setData(user, text);
        return invite;
    }

}
