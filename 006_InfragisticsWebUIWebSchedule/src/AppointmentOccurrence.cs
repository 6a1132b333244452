/*
 * An occurrence of a recurring appointment that stores only its own UTC start time and reads its
 * subject, location, description, all-day flag, duration, reminder flag and resource key from the
 * recurrence's root activity. A change made on the root is therefore seen by every occurrence of
 * that recurrence. None of these overrides define a setter.
 */
using System;

namespace Infragistics.WebUI.WebSchedule
{
	internal class AppointmentOccurrence: Appointment
	{
		/// <summary>
		/// The recurrence goes to the base constructor, and its root supplies the data key. Only
		/// the start time is specific to this occurrence.
		/// </summary>
		internal AppointmentOccurrence(Recurrence recurrence, Infragistics.WebUI.Shared.SmartDate startDateTimeUtc) : base(recurrence)
		{
			this.StartDateTimeUtc = startDateTimeUtc;
			this.Kind = ActivityKind.Occurrence;
			// The occurrence gets the root's DataKey, not a key of its own.
			this.DataKey = recurrence.RootActivity.DataKey;
		}

		#region Base Class Overrides
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_Appointment_P_Subject")]
		[LocalizedCategory("LC_Appearance")]
		public override string Subject
		{
			get
			{
				// Precondition: the root activity must be an Appointment. For any other type the
				// as-cast yields null, and reading Subject then fails; Location and Description
				// have the same precondition.
				Appointment appointment = this.Recurrence.RootActivity as Appointment;
				return appointment.Subject;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_Appointment_P_Location")]
		[LocalizedCategory("LC_Appearance")]
		public override string Location
		{
			get
			{
				Appointment appointment = this.Recurrence.RootActivity as Appointment;
				return appointment.Location;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_Appointment_P_Description")]
		[LocalizedCategory("LC_Appearance")]
		public override string Description
		{
			get
			{
				Appointment appointment = this.Recurrence.RootActivity as Appointment;
				return appointment.Description;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_Appointment_P_AllDayEvent")]
		[LocalizedCategory("LC_Behavior")]
		public override bool AllDayEvent
		{
			get
			{
				return this.Recurrence.RootActivity.AllDayEvent;
			}
		}

		/// <summary>
		/// Hidden keeps the designer from serializing a duration per occurrence, since the value
		/// always comes from the root.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		[LocalizedDescription("LD_Appointment_P_Duration")]
		[LocalizedCategory("LC_Appearance")]
		public override TimeSpan Duration
		{
			get
			{
				return this.Recurrence.RootActivity.Duration;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
		[LocalizedDescription("LD_Appointment_P_EnableReminder")]
		[LocalizedCategory("LC_Behavior")]
		public override bool EnableReminder
		{
			get
			{
				return this.Recurrence.RootActivity.EnableReminder;
			}
		}

		/// <summary>
		/// Returns the ResourceKey of the root appoitment
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
		public override string ResourceKey 
		{ 
			get 
			{ 
				return this.Recurrence.RootActivity.ResourceKey; 
			} 
		}

		#endregion Base Class Overrides
	}
}
