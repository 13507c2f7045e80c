namespace Shared
{
    /// <summary>
    /// A model inspector whose state survives the Android lifecycle: the activity saves it into its
    /// state bundle and restores it when it is recreated.
    /// </summary>
    public abstract class BaseLifecycleModelInspector
    {
        public virtual void Clear()
        {
        }

        public void SaveState(ISerializer serializer, int flags)
        {
            OnSaveState(serializer, flags);
        }

        public void RestoreState(IDeserializer deserializer)
        {
            OnRestoreState(deserializer);
        }

        protected abstract void OnSaveState(ISerializer serializer, int flags);

        protected abstract void OnRestoreState(IDeserializer deserializer);
    }
}
