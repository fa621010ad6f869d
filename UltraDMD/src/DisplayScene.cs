namespace UltraDMD
{
    /// <summary>
    /// Base class of the scenes that DMDQueue plays; Show is called each frame while no transition
    /// is playing, and a true result ends the scene.
    /// </summary>
    public abstract class DisplayScene
    {
        string _id = null;

        public virtual string GetId()
        {
            return _id;
        }

        public virtual void SetId(string id)
        {
            _id = id;
        }

        public abstract bool Show();

        public virtual void DrawVideoFrame()
        {
        }

        public virtual void StopVideo()
        {
        }

        public virtual void SetBackgroundObj(ref object obj)
        {
        }

        public virtual bool IsAnimated()
        {
            return false;
        }

        public virtual void Modify(string textTop, string textBottom)
        {
        }

        public virtual void ModifyWaitTime(int pauseTime)
        {
        }
    }
}
