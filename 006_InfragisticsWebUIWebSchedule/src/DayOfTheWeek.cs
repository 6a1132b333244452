#region Using directives

using System;
using Infragistics.WebUI.Shared;
using System.Globalization;
using System.Drawing.Design;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace Infragistics.WebUI.WebSchedule
{
	#region DayOfWeek

	[TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
	internal class DayOfTheWeek : WebObjectBase
	{
		#region Default Values

		private const string defaultLongDescription = null;
		private const string defaultShortDescription = null;
		private const bool defaultEnabled = true;
		private const bool defaultVisible = true;
		private const bool defaultIsWorkDay = true;
		private const DayOfWeek defaultDayOfWeek = System.DayOfWeek.Sunday;

		private readonly SmartDate defaultWorkDayStartTime;
		private readonly SmartDate defaultWorkDayEndTime;

		#endregion Default Values

		#region Member Constants

		private const string LongDescriptionId = "LongDescription";
		private const string ShortDescriptionId = "ShortDescription";
		private const string EnabledId = "Enabled";
		private const string VisibleId = "Visible";
		private const string IsWorkDayId = "IsWorkDay";
		private const string DayOfWeekId = "DayOfWeek";
		private const string WorkDayStartTimeId = "WorkDayStartTime";
		private const string WorkDayEndTimeId = "WorkDayEndTime";

		#endregion Member Constants

		#region Constructor

		internal DayOfTheWeek(WebScheduleInfo owningScheduleInfo, DayOfWeek dayOfWeek)
		{
			this.Owner = owningScheduleInfo;

			this.SetValue(DayOfWeekId, dayOfWeek);
			// Set explicitly because defaultIsWorkDay is true for every day. This makes Saturday
			// and Sunday non-work days unless changed.
			this.IsWorkDay = DayOfTheWeek.IsWorkDayDefault(dayOfWeek);

			// These defaults are copied from the owner once, at construction. GetValue returns
			// them until a time is set on this day.
			this.defaultWorkDayStartTime = owningScheduleInfo.defaultWorkDayStartTime;
			this.defaultWorkDayEndTime = owningScheduleInfo.defaultWorkDayEndTime;
		}

		/// <summary>
		/// This constructor assigns neither the day nor the default work times. DayOfWeek reads as
		/// Sunday, and the default time fields keep their uninitialized values until state is
		/// loaded.
		/// </summary>
		internal DayOfTheWeek( WebScheduleInfo owningScheduleInfo )
		{
			this.Owner = owningScheduleInfo;
		}

		internal void InitScheduleInfo( WebScheduleInfo scheduleInfo )
		{
			this.Owner = scheduleInfo;
		}

		#endregion Constructor

		#region ScheduleInfo

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public WebScheduleInfo ScheduleInfo
		{
			get
			{
				return (WebScheduleInfo)this.Owner;
			}
		}

		#endregion ScheduleInfo

		#region LongDescription

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_DayOfWeek_P_LongDescription")]
		public string LongDescription
		{
			get
			{
				return this.GetValue(LongDescriptionId, defaultLongDescription);
			}
			set
			{
				this.SetValue(LongDescriptionId, value);
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string LongDescriptionResolved
		{
			get
			{
				string longDescriptionResolved = this.LongDescription;
				// A null or empty LongDescription falls back to the current culture's full day
				// name, so the displayed text follows the request culture.
				if (longDescriptionResolved == null ||
					longDescriptionResolved.Length == 0)
				{
					return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(this.DayOfWeek);
				}
				return longDescriptionResolved;
			}
		}

		#endregion LongDescription

		#region ShortDescription

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_DayOfWeek_P_ShortDescription")]
		public string ShortDescription
		{
			get
			{
				return this.GetValue(ShortDescriptionId, defaultShortDescription);
			}

			set
			{
				this.SetValue(ShortDescriptionId, value);
			}
		}


		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string ShortDescriptionResolved
		{
			get
			{
				string shortDescriptionResolved = this.ShortDescription;
				// A null or empty ShortDescription falls back to the current culture's abbreviated
				// day name.
				if (shortDescriptionResolved == null ||
					shortDescriptionResolved.Length == 0)
				{
					return CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(this.DayOfWeek);
				}
				return shortDescriptionResolved;
			}
		}

		#endregion ShortDescription

		#region DayOfWeek

		/// <summary>
		/// Read-only. Returns a <see cref="System.DayOfWeek"/> value indicating which
		/// day of the week this is.
		/// </summary>
		/// <remarks>
		/// <para class="body">DayOfWeek is determined at design-time through the collection editor and cannot be changed
		/// at run-time.</para>
		/// </remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[LocalizedDescription("LD_DayOfWeek_P_DayOfTheWeek")]
		public DayOfWeek DayOfWeek
		{
			get
			{
				return (DayOfWeek)this.GetValue(DayOfWeekId, defaultDayOfWeek);
			}
		}

		#endregion //DayOfWeek

		#region Enabled

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_DayOfWeek_P_Enabled")]
		public bool Enabled
		{
			get
			{
				return this.GetValue(EnabledId, defaultEnabled);
			}

			set
			{
				this.SetValue(EnabledId, value);
			}
		}

		#endregion Enabled

		#region Visible

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		[LocalizedDescription("LD_DayOfWeek_P_Visible")]
		public bool Visible
		{
			get
			{
				return this.GetValue(VisibleId, defaultVisible);
			}

			set
			{
				this.SetValue(VisibleId, value);
			}
		}

		#endregion Visible

		#region IsWorkDay

		/// <summary>
		/// Indicates whether or not this day is a day that should be considered part of the work week.
		/// </summary>
		[LocalizedDescription("LD_DayOfWeek_P_IsWorkDay")]
		public bool IsWorkDay
		{
			get
			{
				return this.GetValue(IsWorkDayId, defaultIsWorkDay);
			}

			set
			{
				this.SetValue(IsWorkDayId, value);
			}
		}

		#endregion IsWorkDay

		#region ToString

		public override string ToString()
		{
			// For example, Monday with no custom name in an English culture gives "DayOfWeek [1] -
			// Monday".
			return String.Format("DayOfWeek [{0}] - {1}", (int)this.DayOfWeek, this.LongDescriptionResolved);
		}
		#endregion //ToString

		#region IsWorkDayDefault
		/// <summary>
		/// Indictates whether a particular day is considered a work day by default
		/// </summary>
		private static bool IsWorkDayDefault(DayOfWeek dayOfWeek)
		{
			// Only Saturday and Sunday default to non-work days.
			if (dayOfWeek == DayOfWeek.Sunday ||
				dayOfWeek == DayOfWeek.Saturday)
			{
				return false;
			}
			return true;
		}
		#endregion IsWorkDayDefault

		#region WorkDayStartTime

		public SmartDate WorkDayStartTime
		{
			get
			{
				return this.GetValue(WorkDayStartTimeId, this.defaultWorkDayStartTime);
			}
			set
			{
				// The value is passed through RemoveDate before comparing, so the equality and
				// ordering checks use the same form that gets stored.
				SmartDate date = WebScheduleInfo.RemoveDate(value);

				if (date != this.WorkDayStartTime)
				{
					// Keeps start <= end. A later start first pushes the end time up to match.
					// That nested set compares against the old start, so it does not recurse back
					// here.
					if (date > this.WorkDayEndTime)
					{
						this.WorkDayEndTime = date;
					}

					this.SetValue(WorkDayStartTimeId, date);
				}
			}
		}

		#endregion WorkDayStartTime

		#region WorkDayEndTime

		public SmartDate WorkDayEndTime
		{
			get
			{
				return this.GetValue(WorkDayEndTimeId, this.defaultWorkDayEndTime);
			}
			set
			{
				SmartDate date = WebScheduleInfo.RemoveDate(value);

				if (date != this.WorkDayEndTime)
				{
					// Keeps start <= end from this side. An earlier end first pulls the start time
					// down to match.
					if (date < this.WorkDayStartTime)
					{
						this.WorkDayStartTime = date;
					}

					this.SetValue(WorkDayEndTimeId, date);
				}
			}
		}

		#endregion WorkDayEndTime
	}
	#endregion DayOfWeek

	#region DaysOfTheWeek

	internal class DaysOfTheWeekCollection : WebObjectsCollectionBase
	{
		#region Constructor

		internal DaysOfTheWeekCollection(WebScheduleInfo owningScheduleInfo)
			:
			base(owningScheduleInfo)
		{
		}

		#endregion Constructor

		#region Private Constants

		private const int NumberOfDays = 7;

		#endregion Private Constants

		#region CreateObjectType

		public override WebObjectBase CreateObjectType(int index)
		{
			// Only one item type exists, at index 0. Any other index throws NotSupportedException.
			if (index == 0)
			{
				return new DayOfTheWeek(this.ScheduleInfo);
			}

			throw new System.NotSupportedException();
		}

		#endregion CreateObjectType

		#region ScheduleInfo

		public WebScheduleInfo ScheduleInfo
		{
			get
			{
				return (WebScheduleInfo)this.Owner;
			}
		}

		#endregion ScheduleInfo

		#region This [ DayOfWeek ]

		public DayOfTheWeek this[DayOfWeek index]
		{
			get
			{
				// The enum value is used directly as the position, so items must be stored in
				// order from Sunday = 0 to Saturday = 6.
				return (DayOfTheWeek)GetItem((int)index);
			}
		}

		#endregion This [ DayOfWeek ]

		#region GetEnumerator

		public DayOfTheWeekEnumerator GetEnumerator()
		{
			return new DayOfTheWeekEnumerator(this);
		}
		#endregion //GetEnumerator

		#region GetFirstVisibleDay

		/// <summary>
		/// Gets the first visible day of the work week
		/// </summary>
		/// <returns>null, if no visible days are found; else the first visible day of the work week</returns>
		internal DayOfTheWeek GetFirstVisibleDay()
		{
			// Without an owner there is no first-day setting to start from, so the method returns
			// null.
			if (null == ScheduleInfo)
				return null;

			// FirstDayOfWeekResolved is stepped back one day, wrapping, so that GetNextVisibleDay,
			// which starts after the day it is given, checks the first day of the week first. For
			// example, Monday (1) becomes (1 + 6) % 7 = 0, Sunday, and the search then begins at
			// Monday. This assumes the collection holds all seven days.
			int startDay = (int)ScheduleInfo.FirstDayOfWeekResolved;

			//Step back to the day before the first day of the week, wrapping if necessary
			startDay += (this.Count - 1);

			//Start loop at the next day after the specified day
			return GetNextVisibleDay((DayOfWeek)(startDay % this.Count));
		}
		#endregion GetFirstVisibleDay

		#region GetNextVisibleDay

		/// <summary>
		/// Gets the next visible day in the work week, after the specified day
		/// </summary>
		/// <param name="dayOfWeek">day to start searching after</param>
		/// <returns>null, if no visible days are found; else the next visible day</returns>
		internal DayOfTheWeek GetNextVisibleDay(DayOfWeek dayOfWeek)
		{
			// Returns null when there is no owner, the same as when no visible day is found.
			if (null == ScheduleInfo)
				return null;

			DayOfTheWeek nextDayOfWeek = null;
			
			//Start loop at the next day after the specified day
			//iterate Count times
			for (int i = (int)dayOfWeek + 1; i < Count + (int)dayOfWeek + 1; i++)
			{
				nextDayOfWeek = this[(DayOfWeek)(i % Count)];

				if (nextDayOfWeek.Visible)
					return nextDayOfWeek;

				//Continue iterating
			}

			//No visible days were found
			return null;
		}

		#endregion GetNextVisibleDay

		#region GetPreviousVisibleDay

		/// <summary>
		/// Gets the previous visible day in the work week, after the specified day
		/// </summary>
		/// <param name="dayOfTheWeek">day to start searching after</param>
		/// <returns>null, if no visible days are found; else the previous visible day</returns>
		internal DayOfTheWeek GetPreviousVisibleDay(DayOfWeek dayOfTheWeek)
		{
			if (null == this.ScheduleInfo)
				return null;

			DayOfTheWeek previousDayOfWeek = null;
			// This walks backward through the other Count - 1 days and never tests the given day
			// itself. For example, with Tuesday (2), i runs from 8 down to 3, giving 1, 0, 6, 5,
			// 4, 3.
			for (int i = this.Count + (int)dayOfTheWeek - 1; i > (int)dayOfTheWeek; i--)
			{
				previousDayOfWeek = this[(DayOfWeek)(i % this.Count)];

				if (previousDayOfWeek.Visible)
					return previousDayOfWeek;
			}
			//No visible days were found
			return null;
		}

		#endregion GetPreviousVisibleDay

		#region CopyTo

		public void CopyTo(DayOfWeek[] array, int index)
		{
			// Each item's DayOfWeek value is copied into the typed array, starting at index.
			for (int i = 0; i < this.Count; i++)
			{
				array[index + i] = ((DayOfTheWeek)this.GetItem(i)).DayOfWeek;
			}
		}

		#endregion CopyTo
	}

	/// <summary>
	/// DayOfWeek Enumerator
	/// </summary>
	public class DayOfTheWeekEnumerator : WebObjectsEnumeratorBase
	{
		internal DayOfTheWeekEnumerator(DaysOfTheWeekCollection daysOfWeek)
			:
			base(daysOfWeek)
		{
		}

		public DayOfWeek Current
		{
			get
			{
				// The base enumerator's untyped item is a DayOfTheWeek; its DayOfWeek value is
				// returned.
				return ((DayOfTheWeek)((IEnumerator)this).Current).DayOfWeek;
			}
		}
	}
	#endregion DaysOfTheWeek
}
