#region Using directives

using System;
using System.ComponentModel;
using Infragistics.Shared;
using System.Collections;

#endregion // Using directives

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// A collection of Data bindings that can be associated with a calendar.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class OwnersDataBinding : DataBindingsBase
	{
		private class OwnersAdapter : DataBoundItemsBase
		{
			private OwnersCollection owners;

			public OwnersAdapter(OwnersCollection owners)
				: base()
			{	
				this.owners = owners;
			}

			public override void DirtyList(bool dirtyEveryItem)
			{
				if (dirtyEveryItem)
				{
					this.owners.DirtyAllOwners();
				}

				this.owners.BumpVersion();
				this.owners.NotifyPropChange(PropertyIds.Owner);
			}

			public override void Clear()
			{
				this.owners.ClearHelper(false);
			}

			public override int Add(object value)
			{
				return this.owners.AddOwnerHelper(value as Owner);
			}

			public override int Count
			{
				get { return this.owners.Count; }
			}

			public override void RemoveAt(int index)
			{
				this.owners.RemoveHelper(this.owners[index]);
			}

			public override object this[int index]
			{
				get { return this.owners[index]; }
			}

			public override System.Collections.IEnumerator GetEnumerator()
			{
				return this.owners.GetEnumerator();
			}
		}

		private OwnersAdapter ownersAdapter = null;
		
		internal OwnersDataBinding(UltraCalendarInfo ownerCalendarInfo)
			: base(ownerCalendarInfo, Enum.GetNames(typeof(OwnersDataBindingPropertyId)).Length)
		{
			this.ownersAdapter = new OwnersAdapter(this.OwnerCalendarInfo.Owners);
		}

		/// <summary>
		/// Gets the list that houses all of the bound owners.
		/// </summary>
		internal override DataBoundItemsBase ItemList
		{
			get { return this.ownersAdapter; }
		}

		/// <summary>
		/// Creates a propertyDescriptor for a given bound properties.
		/// </summary>
		/// <param name="type">The type of bound item.</param>
		/// <param name="name">The member name that the bound item references.</param>
		/// <returns>A PropertyDescriptor that is used to describe and manipulate the bound calendar's properties.</returns>
		protected override PropertyDescriptor ItemPropertyDescriptorCreator(Type type, string name)
		{
			throw new Exception(SR.GetString("LE_OwnersDataBinding_CannotBind"));
		}

		/// <summary>
		/// Used to remove ensure that items that are no longer bound do not show up on the calendar. 
		/// </summary>
		/// <param name="itemList">The list of bound owner items.</param>
		/// <param name="boundList">The list that is used to populate the CalendarInfo</param>
		protected override void FullSynchronization(IList itemList, IList boundList)
		{
			base.FullSynchronization( itemList, boundList );

			// clear the bound appointments and notes because their 'ownerids' may
			// no longer reference valid owners
			this.OwnerCalendarInfo.Appointments.RemoveAllAppointmentsForOwnerInternal( null );
			this.OwnerCalendarInfo.Notes.RemoveAllNotesForOwnerInternal( null );
			this.OwnerCalendarInfo.Appointments.DirtyAllAppointments( true );
		}
		
		/// <summary>
		/// Creates a bound item at a given index.
		/// </summary>
		/// <param name="listIndex">The index to create the item at.</param>
		/// <param name="listObject">The item which we're creating a bound item from.</param>
		/// <param name="isValidItem">Whether the item is valid.</param>
		/// <returns>A bound item.</returns>
		internal override IDataBoundItem DataBoundItemCreator(int listIndex, object listObject, out bool isValidItem)
		{
			Owner owner = new Owner(this.OwnerCalendarInfo, listIndex, listObject);
			isValidItem = ((IDataBoundItem)owner).DirtyItem(this.OwnerCalendarInfo, true);
		
			// wire the bound item.
			owner.SubObjectPropChanged += new SubObjectPropChangeEventHandler(owner.OnThisObjectChanged);

			return owner;
		}

		private static PropertyIds[] notificationMapping = new PropertyIds[] 
			{ PropertyIds.KeyMember,
			  PropertyIds.NameMember,
			  PropertyIds.EmailAddressMember,
			  PropertyIds.VisibleMember,
			  PropertyIds.AllPropertiesMember
			};

		#region PropertyNames

		private string GetPropertyName(OwnersDataBindingPropertyId currentPropertyId)
		{
			return this.PropertyNames[(int)currentPropertyId] as string;
		}

		private void SetPropertyName(string name, OwnersDataBindingPropertyId currentPropertyId)
		{
			// get the trimmed string.
			string strippedName = DataBindingUtils.StripMember(name);

			// if the string changes, then move on.
			if (strippedName != this.PropertyNames[(int)currentPropertyId] as string)
			{
				// the property was bound if the existing name wasn't valid.
				string oldValue = this.PropertyNames[(int)currentPropertyId] as string;
				bool wasBound = (oldValue != null && oldValue.Length > 0);

				this.PropertyNames[(int)currentPropertyId] = strippedName;

				this.InitializePropertyDescriptors();

				// Based on whether the old value was bound or not, DirtyBoundPropertyValues
				// will dirty a) all properties on the item, or b) just the bound properties.
				if (wasBound && this.OwnerCalendarInfo != null)
				{
					for (int i = 0; i < this.OwnerCalendarInfo.Owners.Count; i++)
					{
						Owner o = this.OwnerCalendarInfo.Owners[i];
						o.DirtyBoundPropertyValue(currentPropertyId);
					}
				}

				this.NotifyPropChange((Enum)notificationMapping[(int)currentPropertyId]);
			}
		}

		#endregion //PropertyNames

		#region Properties

		#region AllProperties
		/// <summary>
		/// The property descriptor that will be used to retrieve all the properties
		/// in the resource.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note</b>: All the properties on the OwnersDataBinding 
		/// that are BindableSubjectBase based components are bound components. This 
		/// means that they are bindable but can be not bindable if no DataSource is 
		/// specified.</p>
		/// </remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]

		[LocalizedDescription("LD_OwnersDataBinding_P_AllPropertiesMember")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(null)]
		public string AllPropertiesMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.AllPropertiesMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.AllPropertiesMember); }
		}

		#endregion // AllProperties

		#region EmailAddress

		/// <summary>
		/// The EmailAddress property descriptor.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note</b>: All the properties on the OwnersDataBinding 
		/// that are BindableSubjectBase based components are bound components. This 
		/// means that they are bindable but can be not bindable if no DataSource is 
		/// specified.</p>
		/// </remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]

		[LocalizedDescription("LD_OwnersDataBinding_P_EmailAddressMember")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(null)]
		public string EmailAddressMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.EmailAddressMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.EmailAddressMember); }
		}

		#endregion // EmailAddress

		#region Name

		/// <summary>
		/// The Name property descriptor.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note</b>: All the properties on the OwnersDataBinding 
		/// that are BindableSubjectBase based components are bound components. This 
		/// means that they are bindable but can be not bindable if no DataSource is 
		/// specified.</p>
		/// </remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]

		[LocalizedDescription("LD_OwnersDataBinding_P_NameMember")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(null)]
		public string NameMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.NameMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.NameMember); }
		}

		#endregion // Name

		#region Visible

		/// <summary>
		/// The Visible property descriptor.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note</b>: All the properties on the OwnersDataBinding 
		/// that are BindableSubjectBase based components are bound components. This 
		/// means that they are bindable but can be not bindable if no DataSource is 
		/// specified.</p>
		/// </remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]

		[LocalizedDescription("LD_OwnersDataBinding_P_VisibleMember")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(null)]
		public string VisibleMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.VisibleMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.VisibleMember); }
		}

		#endregion // Visible

		#region KeyMember

		/// <summary>
		/// The key property descriptor. This should reference a unique identifier for 
		/// each owner.
		/// </summary>
		/// <remarks>
		/// <p class="note"><b>Note</b>: All the properties on the OwnersDataBinding 
		/// that are BindableSubjectBase based components are bound components. This 
		/// means that they are bindable but can be not bindable if no DataSource is 
		/// specified.</p>
		/// </remarks>
		[Editor("System.Windows.Forms.Design.DataMemberFieldEditor, System.Design", "System.Drawing.Design.UITypeEditor, System.Drawing")]

		[LocalizedDescription("LD_OwnersDataBinding_P_KeyMember")]
		[LocalizedCategory("LC_Data")]
		[DefaultValue(null)]
		public string KeyMember
		{
			get { return this.GetPropertyName(OwnersDataBindingPropertyId.KeyMember); }
			set { this.SetPropertyName(value, OwnersDataBindingPropertyId.KeyMember); }
		}

		#endregion // KeyMember

		#endregion // Properties

		/// <summary>
		/// Indicates whether the component should be serialized at design time
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerialize( )
		{
			if ( this.KeyMember != null ||
				this.NameMember != null ||
				this.EmailAddressMember != null ||
				this.VisibleMember != null ||
				this.AllPropertiesMember != null ||
				base.ShouldSerialize() )
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Resets all the properties back to their default values
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public override void Reset( )
		{
			this.AllPropertiesMember = String.Empty;
			this.EmailAddressMember = String.Empty;
			this.KeyMember = String.Empty;
			this.NameMember = String.Empty;
			this.VisibleMember = String.Empty;
			
			base.Reset();
		}

		/// <summary>
		/// Used to synchronize the data source once the data source has been removed.
		/// </summary>
		/// <remarks>
		/// Subclasses should override this to add their action.
		/// </remarks>
		protected internal override void OnDataSourceRemoved()
		{
			UltraCalendarInfo calInfo = this.OwnerCalendarInfo;
			if (calInfo != null)
				calInfo.Owners.ClearHelper(false);
		}

		internal override void ClearKeys()
		{
			if (this.ownersAdapter != null)
			{
				for (int i=0; i < this.ownersAdapter.Count; i++)
				{
					Owner owner = this.ownersAdapter[i] as Owner;

					if (owner != null && owner.IsUnassigned == false)
					{
						Guid uniqueKey = Guid.NewGuid();

						owner.SetKeyHelper( uniqueKey.ToString(), false );
					}
				}
			}
		}
	}
}
