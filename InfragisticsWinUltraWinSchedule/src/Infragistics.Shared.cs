/*
 * Holds small carrier types for task data binding and a serializable base for sub-objects that own
 * appearances. The streaming-context type pairs a DateTimeKind with a flag for writing to a data
 * source. The event-args classes hand a Task to handlers, and for errors they also pass the bound
 * property id. The abstract base keeps an appearances collection and a lazily created
 * AppearancesManager, re-raises the manager's property changes as its own, and writes or restores
 * the manager and tag during serialization. After deserialization, OnDeserialization must run to
 * re-hook the manager's change event and initialize it with the subclass's property ids.
 */
namespace Infragistics.Win.UltraWinSchedule
{
    using System;

    internal class TasksDataBindingStreamingContext
    {
        /// <summary>
        /// SaveTask sets this to Utc when dates are serialized as universal time, and to
        /// Unspecified otherwise.
        /// </summary>
        internal DateTimeKind DateSerializationMode;
        internal bool SerializingToDataSource;

        internal TasksDataBindingStreamingContext(DateTimeKind dateSerializationMode, bool serializingToDataSource)
        {
            this.DateSerializationMode = dateSerializationMode;
            this.SerializingToDataSource = serializingToDataSource;
        }
    }
}

namespace Infragistics.Win.UltraWinSchedule
{
    using System;

    public class TaskDataInitializedEventArgs : EventArgs
    {
        private Task task;

        internal TaskDataInitializedEventArgs(Task task)
        {
            this.task = task;
        }

        public Task Task { get { return  this.task; } }
    }

}

namespace Infragistics.Win.UltraWinSchedule
{
    using System;

    public class TaskDataErrorEventArgs : DataErrorEventArgsBase
    {
        private Task task;
        private TasksDataBindingPropertyIds propertyId = TasksDataBindingPropertyIds.None;

        internal TaskDataErrorEventArgs(Task task, TasksDataBindingPropertyIds propertyId, bool showMessageBox, string memberName, object boundValue, string message) : base(showMessageBox, memberName, boundValue, message)
        {
            this.task = task;
            this.propertyId = propertyId;
        }

        public Task Task { get { return  this.task; } }

        public TasksDataBindingPropertyIds PropertyId { get { return  this.propertyId; } }
    }

}

namespace Infragistics.Win.UltraWinSchedule
{
    using Infragistics.Shared;
    using Infragistics.Shared.Serialization;
    using System;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    public abstract class SubObjectBaseWithAppearanceManager : SubObjectBase, ISerializable, IDeserializationCallback
    {
        protected AppearancesCollection appearances;
        private AppearancesManager appearanceManager;

        internal SubObjectBaseWithAppearanceManager(AppearancesCollection appearances)
        {
            this.Initialize(appearances);
        }

        /// <summary>
        /// Reads only the Appearances and Tag entries and skips every other name. Initialize is not
        /// called on this path.
        /// </summary>
        protected SubObjectBaseWithAppearanceManager(SerializationInfo info, StreamingContext context)
        {
            foreach (SerializationEntry entry in info)
            {
                string name = entry.Name;
                if (name != null)
                {
                    if (!(name == "Appearances"))
                    {
                        if (name == "Tag")
                        {
                            this.tagValue = Utils.DeserializeObjectProperty(entry);
                        }
                        continue;
                    }
                    // The manager's change event is not wired here;
                    // IDeserializationCallback.OnDeserialization does that once the whole graph is
                    // restored.
                    this.appearanceManager = (AppearancesManager) Utils.DeserializeProperty(entry, typeof(AppearancesManager), this.appearances);
                }
            }
        }

        /// <summary>
        /// Called from the internal constructor, so an override runs before the derived
        /// constructor's body.
        /// </summary>
        protected virtual void Initialize(AppearancesCollection appearances)
        {
            this.appearances = appearances;
        }

        protected override void OnDispose()
        {
            // The manager is created only on demand, so it may never exist.
            if (this.appearanceManager != null)
            {
                this.appearanceManager.Dispose();
            }
            base.OnDispose();
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags=SecurityPermissionFlag.SerializationFormatter)]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // A missing manager, or one with nothing to save, writes no Appearances entry. This
            // matches ShouldSerialize.
            if ((this.appearanceManager != null) && this.appearanceManager.ShouldSerialize())
            {
                Utils.SerializeProperty(info, "Appearances", this.appearanceManager);
            }
            base.SerializeTag(info);
        }

        protected override void OnSubObjectPropChanged(PropChangeInfo propChange)
        {
            // The id is captured first because propChange is reassigned to its Trigger on the next
            // lines.
            Enum propId = propChange.PropId;
            // Changes from any other source are ignored rather than forwarded.
            if (propChange.Source == this.appearanceManager)
            {
                propChange = propChange.Trigger;
                base.NotifyPropChange(propId, propChange);
            }
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            if (this.appearanceManager != null)
            {
                this.appearanceManager.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
                // The ids come from the subclass, so the abstract property must already work on a
                // deserialized instance.
                this.appearanceManager.Initialize(null, this.AppearanceManagerPropIds);
            }
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        /// <summary>
        /// Returns the AppearancesManager for this object, creating it if needed.
        /// </summary>
        protected AppearancesManager AppearanceManager
        {
            get
            {
                if (this.appearanceManager == null)
                {
                    this.CreateAppearancesManager();
                }
                // Reassigned on every access so the manager always uses the current
                // this.appearances, including a collection set after the manager was created.
                this.appearanceManager.Appearances = this.appearances;
                return this.appearanceManager;
            }
        }


        /// <summary>
        /// Resets the tag and the appearances of this object.
        /// </summary>
        public virtual void Reset()
        {
            base.ResetTag();
            // Resetting leaves the manager unallocated if it was never needed.
            if (this.appearanceManager != null)
            {
                this.appearanceManager.Reset();
            }
        }

        public virtual bool ShouldSerialize()
        {
            // True when either the tag or a created manager has data to write, mirroring the
            // checks in GetObjectData.
            return base.ShouldSerializeTag() || ((this.appearanceManager != null) && this.appearanceManager.ShouldSerialize());
        }

        private void CreateAppearancesManager()
        {
            Enum[] appearanceManagerPropIds = this.AppearanceManagerPropIds;
            this.appearanceManager = new AppearancesManager(appearanceManagerPropIds);
            // The handler is attached before Appearances is assigned.
            this.appearanceManager.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.SubObjectPropChangeHandler);
            this.appearanceManager.Appearances = this.appearances;
        }


        /// <summary>
        /// Read at creation time and again in OnDeserialization to configure the manager.
        /// </summary>
        protected abstract Enum[] AppearanceManagerPropIds { get; }
    }


}
