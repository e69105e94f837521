/*
 * Plays a character's animation clips by name and reports when a reload finishes. playAnimByName
 * picks the wrap mode, cross-fades to the clip and sets two flags. Update checks
 * animation.isPlaying each frame: it sends ReloadComplete once a reload clip has stopped, and it
 * keeps cross-fading a looping clip until playback is seen running.
 */
using UnityEngine;

public class GangsterAnimNew : MonoBehaviour {

    string preAnimName;
    bool bReload;
    bool bCheckLoop;
    AnimationState shoot=null;
	void Start () {
        animation.Stop();
        animation.wrapMode = WrapMode.Loop;
	}
	
	// Update is called once per frame
	void Update () {
        if (bReload && !animation.isPlaying)
        {
            SendMessage("ReloadComplete");
            bReload = false;
        }
        
        if (bCheckLoop)
        {
            if (!animation.isPlaying)
            {
                animation.CrossFade(preAnimName);
            }
            else
            {
                bCheckLoop = false;
            }
        }
	}
    public void playAnimByName(string animName)
    {
        preAnimName = animName;
        // Death and reload clips play once; every other name loops. The reload test comes first,
        // so a name that starts with "death" and contains "reload" is treated as a reload.
        if (animName.StartsWith("death") || animName.Contains("reload"))
        {
            if (animName.Contains("reload"))
            {
                animation[animName].wrapMode = WrapMode.Once;
                animation.CrossFade(animName);
                bReload = true;
            }
            else
            {
                animation[animName].wrapMode = WrapMode.Once;
                animation.CrossFade(animName);
            }
            bCheckLoop = false;
        }
        else
        {
            animation.wrapMode = WrapMode.Loop;
            animation.CrossFade(animName);
            bCheckLoop = true;
        }
    }
}
