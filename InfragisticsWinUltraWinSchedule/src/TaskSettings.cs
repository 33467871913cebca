using System;
using System.ComponentModel;
using System.Runtime.Serialization;

using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Infragistics.Win.UltraWinSchedule
{
	#region TaskSettings Class

	/// <summary>
	/// Defines a set of settings that affect the behavior of the control.
	/// </summary>
	public class TaskSettings : SubObjectBase, System.Runtime.Serialization.ISerializable
	{
		#region Private Members

		private DefaultableBoolean	allowAddNew;
		private DefaultableBoolean	allowDelete;
		private DefaultableBoolean	allowEditDeadline;
		private DefaultableBoolean	allowEditDuration;
		private DefaultableBoolean	allowEditPercentComplete;
		private DefaultableBoolean	allowEditStartDateTime;
		private DefaultableBoolean	enabled;
		private DefaultableBoolean	readOnly;

		#endregion //Private Members

		#region Constructors

		/// <summary>
		/// Initializes a new <see cref="TaskSettings"/> instance.
		/// </summary>
		internal TaskSettings()
		{
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected TaskSettings(SerializationInfo info, StreamingContext context)
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while(enumerator.MoveNext())
			{
				SerializationEntry serEnum = enumerator.Current;

				switch( serEnum.Name )
				{
					case "Enabled":
						this.enabled = (DefaultableBoolean)Utils.DeserializeProperty( serEnum, typeof( DefaultableBoolean ), this.enabled );
						break;
					case "ReadOnly":
						this.readOnly = (DefaultableBoolean)Utils.DeserializeProperty( serEnum, typeof( DefaultableBoolean ), this.readOnly );
						break;
					case "AllowAddNew":
						this.allowAddNew = (DefaultableBoolean)Utils.DeserializeProperty( serEnum, typeof( DefaultableBoolean ), this.allowAddNew );
						break;
					case "AllowDelete":
						this.allowDelete = (DefaultableBoolean)Utils.DeserializeProperty( serEnum, typeof( DefaultableBoolean ), this.allowDelete );
						break;
					case "AllowEditDeadline":
						this.allowEditDeadline = (DefaultableBoolean)Utils.DeserializeProperty( serEnum, typeof( DefaultableBoolean ), this.allowEditDeadline );
						break;
					case "AllowEditDuration":
						this.allowEditDuration = (DefaultableBoolean)Utils.DeserializeProperty( serEnum, typeof( DefaultableBoolean ), this.allowEditDuration );
						break;
					case "AllowEditPercentComplete":
						this.allowEditPercentComplete = (DefaultableBoolean)Utils.DeserializeProperty( serEnum, typeof( DefaultableBoolean ), this.allowEditPercentComplete );
						break;
					case "AllowEditStartDateTime":
						this.allowEditStartDateTime = (DefaultableBoolean)Utils.DeserializeProperty( serEnum, typeof( DefaultableBoolean ), this.allowEditStartDateTime );
						break;
					case "Tag":
						base.DeserializeTag( serEnum );
						break;
				}
			}
		}

		#endregion //Constructors

		#region Properties

		#region AllowAddNew

		/// <summary>
		/// Returns or sets a value determining whether the user is allowed to add new tasks.
		/// </summary>
		public DefaultableBoolean AllowAddNew
		{
			get
			{
				return this.allowAddNew;
			}

			set
			{
				if (this.allowAddNew == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("AllowAddNew");

				this.allowAddNew = value;

				this.NotifyPropChange( TaskSettingsPropertyIds.AllowAddNew );
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeAllowAddNew()
		{
			return this.allowAddNew != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowAddNew()
		{
			this.AllowAddNew = DefaultableBoolean.Default;
		}
		#endregion //AllowAddNew

		#region AllowDelete

		/// <summary>
		/// Returns or sets a value determining whether the user is allowed to delete tasks.
		/// </summary>
		public DefaultableBoolean AllowDelete
		{
			get
			{
				return this.allowDelete;
			}

			set
			{
				if (this.allowDelete == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("AllowDelete");

				this.allowDelete = value;

				this.NotifyPropChange( TaskSettingsPropertyIds.AllowDelete );
			}
		}

		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeAllowDelete()
		{
			return this.allowDelete != DefaultableBoolean.Default;
		}

		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowDelete()
		{
			this.AllowDelete = DefaultableBoolean.Default;
		}
		#endregion //AllowDelete

		#region AllowEditDeadline

		/// <summary>
		/// Returns or sets a value determining whether the user is allowed to edit the task deadline.
		/// </summary>
		public DefaultableBoolean AllowEditDeadline
		{
			get
			{
				return this.allowEditDeadline;
			}

			set
			{
				if (this.allowEditDeadline == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("AllowEditDeadline");

				this.allowEditDeadline = value;

				this.NotifyPropChange( TaskSettingsPropertyIds.AllowEditDeadline );
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeAllowEditDeadline()
		{
			return this.allowEditDeadline != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowEditDeadline()
		{
			this.AllowEditDeadline = DefaultableBoolean.Default;
		}
		#endregion //AllowEditDeadline

		#region AllowEditDuration

		/// <summary>
		/// Returns or sets a value determining whether the user is allowed to edit the task duration.
		/// </summary>
		public DefaultableBoolean AllowEditDuration
		{
			get
			{
				return this.allowEditDuration;
			}

			set
			{
				if (this.allowEditDuration == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("AllowEditDuration");

				this.allowEditDuration = value;

				this.NotifyPropChange( TaskSettingsPropertyIds.AllowEditDuration );
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeAllowEditDuration()
		{
			return this.allowEditDuration != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowEditDuration()
		{
			this.AllowEditDuration = DefaultableBoolean.Default;
		}
		#endregion //AllowEditDuration

		#region AllowEditPercentComplete

		/// <summary>
		/// Returns or sets a value determining whether the user is allowed to edit the task percent complete value.
		/// </summary>
		public DefaultableBoolean AllowEditPercentComplete
		{
			get
			{
				return this.allowEditPercentComplete;
			}

			set
			{
				if (this.allowEditPercentComplete == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("AllowEditPercentComplete");

				this.allowEditPercentComplete = value;

				this.NotifyPropChange( TaskSettingsPropertyIds.AllowEditPercentComplete );
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeAllowEditPercentComplete()
		{
			return this.allowEditPercentComplete != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowEditPercentComplete()
		{
			this.AllowEditPercentComplete = DefaultableBoolean.Default;
		}
		#endregion //AllowEditPercentComplete

		#region AllowEditStartDateTime

		/// <summary>
		/// Returns or sets a value determining whether the user is allowed to edit the task start time.
		/// </summary>
		public DefaultableBoolean AllowEditStartDateTime
		{
			get
			{
				return this.allowEditStartDateTime;
			}

			set
			{
				if (this.allowEditStartDateTime == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("AllowEditStartDateTime");

				this.allowEditStartDateTime = value;

				this.NotifyPropChange( TaskSettingsPropertyIds.AllowEditStartDateTime );
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeAllowEditStartDateTime()
		{
			return this.allowEditStartDateTime != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetAllowEditStartDateTime()
		{
			this.AllowEditStartDateTime = DefaultableBoolean.Default;
		}
		#endregion //AllowEditStartDateTime

		#region Enabled
		/// <summary>
		/// Returns or sets a value determing whether tasks are enabled.
		/// </summary>
		public DefaultableBoolean Enabled
		{
			get
			{
				return this.enabled;
			}

			set
			{
				if (this.enabled == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("Enabled");

				this.enabled = value;

				this.NotifyPropChange( TaskSettingsPropertyIds.Enabled );
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeEnabled()
		{
			return this.enabled != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetEnabled()
		{
			this.Enabled = DefaultableBoolean.Default;
		}
		#endregion //Enabled

		#region ReadOnly
		/// <summary>
		/// Returns or sets a value that determines whether the tasks are read only.
		/// </summary>
		public DefaultableBoolean ReadOnly
		{
			get
			{
				return this.readOnly;
			}

			set
			{
				if (this.readOnly == value)
					return;

				if (!Enum.IsDefined(typeof(DefaultableBoolean), value))
					throw new InvalidEnumArgumentException("ReadOnly");

				this.readOnly = value;

				this.NotifyPropChange( TaskSettingsPropertyIds.ReadOnly );
			}
		}
		/// <summary>
		/// Used by the designer to determine whether to serialize the property
		/// </summary>
		/// <returns>True if the property should be serialized.</returns>
		protected internal bool ShouldSerializeReadOnly()
		{
			return this.readOnly != DefaultableBoolean.Default;
		}
		/// <summary>
		/// Used by the designer to reset the property
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public void ResetReadOnly()
		{
			this.ReadOnly = DefaultableBoolean.Default;
		}
		#endregion //ReadOnly

		#endregion //Properties

		#region Methods
		
		#region PublicMethods

		/// <summary>
		/// Returns true if the this object should be serialized.
		/// </summary>
		/// <returns>True is object should be serialized</returns>
		public bool ShouldSerialize()
		{
			return this.ShouldSerializeEnabled()
                    || this.ShouldSerializeReadOnly()
					|| this.ShouldSerializeAllowAddNew()
					|| this.ShouldSerializeAllowDelete()
					|| this.ShouldSerializeAllowEditDeadline()
					|| this.ShouldSerializeAllowEditDuration()
					|| this.ShouldSerializeAllowEditPercentComplete()
					|| this.ShouldSerializeAllowEditStartDateTime()
					|| this.ShouldSerializeTag();
		}

		/// <summary>
		/// Resets properties to their default values
		/// </summary>
		public void Reset()
		{
			this.ResetEnabled();
			this.ResetReadOnly();
			this.ResetAllowAddNew();
			this.ResetAllowDelete();
			this.ResetAllowEditDeadline();
			this.ResetAllowEditDuration();
			this.ResetAllowEditPercentComplete();
			this.ResetAllowEditStartDateTime();
			this.ResetTag();
		}

		#region ISerializable implementation
		void System.Runtime.Serialization.ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if ( this.ShouldSerializeEnabled( ) )
				Utils.SerializeProperty( info, "Enabled", this.enabled );

			if ( this.ShouldSerializeReadOnly( ) )
				Utils.SerializeProperty( info, "ReadOnly", this.readOnly );

			if ( this.ShouldSerializeAllowAddNew( ) )
				Utils.SerializeProperty( info, "AllowAddNew", this.allowAddNew );

			if ( this.ShouldSerializeAllowDelete( ) )
				Utils.SerializeProperty( info, "AllowDelete", this.allowDelete );
		
			if ( this.ShouldSerializeAllowEditDeadline( ) )
				Utils.SerializeProperty( info, "AllowEditDeadline", this.allowEditDeadline );
		
			if ( this.ShouldSerializeAllowEditDuration( ) )
				Utils.SerializeProperty( info, "AllowEditDuration", this.allowEditDuration );

			if ( this.ShouldSerializeAllowEditPercentComplete( ) )
				Utils.SerializeProperty( info, "AllowEditPercentComplete", this.allowEditPercentComplete );

			if ( this.ShouldSerializeAllowEditStartDateTime( ) )
				Utils.SerializeProperty( info, "AllowEditStartDateTime", this.allowEditStartDateTime );


			if (this.ShouldSerializeTag())
				base.SerializeTag( info );
		}

		#endregion //ISerializable implementation

		#endregion //Public Methods

		#endregion //Methods
	}
	#endregion //TaskSettings Class
}
