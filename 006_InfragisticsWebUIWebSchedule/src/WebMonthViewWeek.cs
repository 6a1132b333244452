using System;
using System.Design;
using System.Collections;
using System.Web.UI;
using System.Collections.Generic;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// Represents a row of a day-labels for a given month.
	/// </summary>
	internal class WebMonthViewWeek : UIElement 
	{
		private MonthWeekRenderContext rc;
		private Hashtable firstOccurence;
		private Hashtable lastOccurence;
		private bool firstWeek;
		private bool lastWeek;

		/// <summary>
		/// Children are laid out in a fixed order that Render and GetAppInfo index into: optional
		/// week number, then DaysPerWeek day headers, then one day area or compressed day per
		/// visible column, then, when the weekend is compressed, the Sunday header and Sunday cell
		/// last.
		/// </summary>
		internal WebMonthViewWeek(MonthWeekRenderContext context, object target) : base(context)
		{
			rc = context;

			if ( context.HasWeekNumbers )
			{
				WebMonthViewWeekNumber num = new WebMonthViewWeekNumber(context, rc.WeekNumber);
				this.Children.Add(num);
			}

			DateTime date = context.FirstDate;

			for ( int i = 0; i < rc.DaysPerWeek; ++i )
			{
					WebMonthViewDayHeader dayHeader = new WebMonthViewDayHeader(context.GetMonthDayRenderContext(date), target);
					this.Children.Add(dayHeader);

				// With a compressed weekend, Saturday's column also covers Sunday, so the date
				// skips two days.
				if (date.DayOfWeek == DayOfWeek.Saturday && context.IsWeekendCompressed)
					date = date.AddDays(2);
				else
					date = date.AddDays(1);

			}//end for

			date = context.FirstDate;


			WebMonthViewDayHeader weekendHeader = null;
			WebMonthViewCompressedDay weekendDay = null;

			for (int i = 0; i < rc.DaysPerWeek; ++i)
			{
				// Sunday is skipped here because its cell is built alongside Saturday and appended
				// after the loop.
				if (date.DayOfWeek == DayOfWeek.Sunday && context.IsWeekendCompressed)
				{
					date = date.AddDays(1);
				}
				else if (date.DayOfWeek == DayOfWeek.Saturday && context.IsWeekendCompressed)
				{
					WebMonthViewCompressedDay weekend = new WebMonthViewCompressedDay(context.GetMonthDayRenderContext(date), target);
					this.Children.Add(weekend);

					weekendHeader = new WebMonthViewDayHeader(context.GetMonthDayRenderContext(date.AddDays(1))
						, target);

					weekendDay = new WebMonthViewCompressedDay(context.GetMonthDayRenderContext(date.AddDays(1))
						, target);
					
					date = date.AddDays(2);

				}//end if..else if
				else
				{
					WebMonthViewDayArea day = new WebMonthViewDayArea(context.GetMonthDayRenderContext(date), target);
					this.Children.Add(day);

					date = date.AddDays(1);

				}//end else
				
			}//end for	

			// Appending the Sunday header and cell after every column keeps the column indexes
			// contiguous; Render reaches them at i and i + 1 once both column loops have advanced
			// i.
			if (weekendHeader != null && weekendDay != null)
			{
				this.Children.Add(weekendHeader);
				this.Children.Add(weekendDay);
			}//end if

		}//end MonthViewWeek


		/// <summary>
		/// The occurrence tables are shared across all weeks of the month and are filled during
		/// this render by GetTasksLayouted, so the weeks must render in order.
		/// </summary>
		public void RenderWithArrows(HtmlTextWriter sink, Hashtable fo, Hashtable lo, bool fw, bool lw)
		{
			firstOccurence = fo;
			lastOccurence = lo;
			firstWeek = fw;
			lastWeek = lw;

			this.Render(sink);

			// Clearing the references keeps a later plain Render from writing into another
			// render's tables.
			firstOccurence = null;
			lastOccurence = null;

		}//end RenderWithArrows


		public override void Render(HtmlTextWriter sink)
		{

			if (rc.IsFirstWeek)
			{
				sink.AddAttribute(HtmlTextWriterAttribute.Id, ((Control)rc.View).ClientID + "_FirstWeek");					
			}

			//A-18376: Add day headers row
			sink.AddAttribute("uie", "DAYHEADERS");
			sink.RenderBeginTag(HtmlTextWriterTag.Tr);
            
			int i = 0;
			if (rc.HasWeekNumbers)
			{
				this.Children[0].Render(sink);
				++i;
			}
			// After this loop, i indexes the first day area, which the banner rows and the day row
			// below rely on.
			int end = i + rc.DaysPerWeek;
			for (int index = i; index < end; ++index)
			{
				this.Children[index].Render(sink);
				++i;
			}
			sink.RenderEndTag();


			if (rc.ScheduleInfo.EnableMultiDayEventBanner)
			{
				// Layout must run before the arrow checks, because it adds this week's banners to
				// firstOccurence and lastOccurence.
				List<TaskLayout> layout = this.GetTasksLayouted(i);
		
				AppointmentsInfo info = this.GetAppInfo();

				if (rc.ScheduleInfo.EnableMultiDayEventArrows)
				{
					if (firstWeek)
					{
						if (firstOccurence != null)
						{
							DateTime weekStart = rc.FirstDate;

							foreach (IUIHierarchyNode hNode in firstOccurence.Values)
							{
								ActivityProxy proxy = hNode.Node.Target as ActivityProxy;

								if (proxy != null)
								{
									DateTime start = proxy.Start;

									if (start.CompareTo(weekStart) < 0)
									{
										AppointmentUIElement appUIEl = hNode.Node as AppointmentUIElement;
										if (appUIEl != null)
											appUIEl.PrevArrow = true;

									}//end if

								}//end if

							}//end foreach

						}//end if

					}//end if
		
					if (lastWeek)
					{
						if (lastOccurence != null)
						{
							// The window end is FirstDate plus DaysPerWeek + 1 days minus one
							// second, so with 7 days it is the last second of the eighth day;
							// events ending later get a next arrow.
							SmartDate nextWeek = new SmartDate(rc.FirstDate);
							SmartDate nextMonth = nextWeek.AddDays(rc.DaysPerWeek + 1).AddSeconds(-1);

							foreach (IUIHierarchyNode hNode in lastOccurence.Values)
							{
								ActivityProxy proxy = hNode.Node.Target as ActivityProxy;
								if (proxy != null)
								{
									DateTime endDate = proxy.End;

									if (endDate.CompareTo(nextMonth.Value) > 0)
									{
										if (rc.IsWeekendCompressed)
										{
											// With a compressed weekend, a result of 0 means the
											// last column is the weekend, so that arrow is set on
											// the Sunday cell further down instead.
											int dayOfWeek = (((int)rc.FirstDayOfWeek) + rc.DaysPerWeek -
												1) % 6;
											if (dayOfWeek != 0)
											{
												AppointmentUIElement appUIEl = hNode.Node as AppointmentUIElement;
												if (appUIEl != null)
													appUIEl.NextArrow = true;												
											}//end if
										}//end if
										else
										{
											AppointmentUIElement appUIEl = hNode.Node as AppointmentUIElement;
											if (appUIEl != null)
												appUIEl.NextArrow = true;	
											
										}//end else

									}//end if
								
								}//end if
							
							}//end foreach

						}//end if
					
					}//end if

				}//end if EnableMultiDayEventArrows


				// One table row per banner slot; each column either starts a banner with a
				// colspan, lies inside one (found, so no cell), or gets an empty cell.
				for (int row = 0; row < info.MaxTasks; ++row)
				{

					sink.RenderBeginTag(HtmlTextWriterTag.Tr);

					for (int col = 0; col < info.Days; ++col)
					{
						bool found = false;
						for (int index = 0; index < layout.Count; ++index)
						{
							TaskLayout taskInfo = layout[index] as TaskLayout;
							if (taskInfo.Row == row)
							{
								if (taskInfo.StartDay == col)
								{
									if (taskInfo.HierarchyNode.Node is AllDayUIElement)
									{


										sink.AddAttribute(HtmlTextWriterAttribute.Colspan, 
											taskInfo.Days.ToString());

										WebMonthViewDayArea dayArea = 
											Children[i + col] as WebMonthViewDayArea;

										WebMonthViewCompressedDay weekend =
											Children[i + col] as WebMonthViewCompressedDay;

										if (dayArea == null)
											weekend = Children[i + col] as WebMonthViewCompressedDay;

										if (dayArea != null)
										{
											dayArea.RenderBegin(sink, true);
											((AllDayUIElement)taskInfo.HierarchyNode.Node).Render(sink);
											dayArea.RenderEnd(sink);
																						
										}//end if 
										else
										{
											if (weekend != null)
											{
												weekend.RenderBegin(sink, true);
												((AllDayUIElement)taskInfo.HierarchyNode.Node).Render(sink);
												weekend.RenderEnd(sink);												

											}//end if
											else
											{
												// A-17824: We should only do this for table rows that contain banners.
												//
												sink.RenderBeginTag(HtmlTextWriterTag.Td);
												((AllDayUIElement)taskInfo.HierarchyNode.Node).Render(sink);
												sink.RenderEndTag();												

											}//end if

										}//end else

										found = true;

									}//end if

								}//end if..else if
								else
								{
									// Columns that a banner already covers through its colspan
									// must emit no cell, or the row would be too wide.
									if (col > taskInfo.StartDay && col < (taskInfo.StartDay + taskInfo.Days))
									{
										found = true;
									}//end if									
								
								}//end else

							}//end if

						}//end for

						if (!found)
						{
							if (Children[i + col] is WebMonthViewDayArea)
							{
								WebMonthViewDayArea item = (WebMonthViewDayArea)Children[i + col];
								item.RenderBegin(sink, true);
								sink.Write("&nbsp;");
								item.RenderEnd(sink);
							}//end if
							else if (Children[i + col] is WebMonthViewCompressedDay)
							{
								WebMonthViewCompressedDay item = (WebMonthViewCompressedDay)Children[i + col];
								item.RenderBegin(sink, true);
								sink.Write("&nbsp;");
								item.RenderEnd(sink);
							}//end else if
							else
							{
								// A-17824: We should only do this for table rows that contain banners.
								//
								sink.RenderBeginTag(HtmlTextWriterTag.Td);
								sink.Write("&nbsp;");
								sink.RenderEndTag();
							}//end else

						}//end if

					}//end for

					sink.RenderEndTag();

				}//end for

			}//end if

			sink.RenderBeginTag(HtmlTextWriterTag.Tr);
            
			end = i + rc.DaysPerWeek;
			for (int index = i; index < end; ++index)
			{
				this.Children[index].Render(sink);
				++i;
			}
			sink.RenderEndTag();
			
			// The Sunday half of a compressed weekend goes in its own header row and cell row, at
			// indexes i and i + 1.
			if (rc.IsWeekendCompressed)
			{
				//A-18376:Add weekend header.
				sink.AddAttribute("uie", "DAYHEADERS");
				sink.RenderBeginTag(HtmlTextWriterTag.Tr);
				this.Children[i].Render(sink);
				sink.RenderEndTag();

				sink.RenderBeginTag(HtmlTextWriterTag.Tr);

				if (rc.ScheduleInfo.EnableMultiDayEventBanner && rc.ScheduleInfo.EnableMultiDayEventArrows)
				{
					SmartDate weekStart = new SmartDate(rc.FirstDate);

					if (lastWeek)
					{
						SmartDate nextMonth = weekStart.AddDays(rc.DaysPerWeek + 1).AddSeconds(-1);
						int dayOfWeek = (((int)rc.FirstDayOfWeek) + rc.DaysPerWeek - 1) % 6;
						if (dayOfWeek == 0)
						{

							// Children[i + 1] is the Sunday cell, whose appointments carry the
							// next arrow when the week ends on the weekend.
							IUIHierarchyNode cNode = Children[i + 1].Container;

							if (cNode.HasChildNodes)
							{

								foreach (IUIHierarchyNode hNode in cNode.ChildNodes)
								{
									ActivityProxy proxy = hNode.Node.Target as ActivityProxy;
									if (proxy != null)
									{
										DateTime endDate = proxy.End;

										if (endDate.CompareTo(nextMonth.Value) > 0)
										{
											AppointmentUIElement appUIEl = hNode.Node as AppointmentUIElement;
											if (appUIEl != null)
												appUIEl.NextArrow = true;

										}//end if

									}//end if

								}//end foreach

							}//end if

						}//end if

					}//end if
                
				}//end if

				this.Children[i + 1].Render(sink);
				sink.RenderEndTag();
				
			}//end if
			else
			{
				// Without a compressed weekend, a hidden row and an empty row are still written,
				// so every week emits the same number of rows.
				sink.RenderBeginTag(HtmlTextWriterTag.Tr);
				sink.AddStyleAttribute("display", "none");
				sink.RenderBeginTag(HtmlTextWriterTag.Td);
				sink.Write("&nbsp;");
				sink.RenderEndTag();
				sink.RenderEndTag();

				// A-21174: According to WC3, comparing a tr.innnerHTML to '' should return true when it is empty
				//			Without the next statement, it does not yield "".
				//
				sink.RenderBeginTag(HtmlTextWriterTag.Tr);
				sink.RenderEndTag();

			}//end else

		}//end Render


		/// <summary>
		/// Assigns each all-day banner a row and a span: one that continues from the previous day
		/// keeps its row and grows by one day; a new one takes the lowest row not in use that day.
		/// </summary>
		private List<TaskLayout> GetTasksLayouted(int startindex)
		{
			List<TaskLayout> taskInfos = new List<TaskLayout>();

			int nDay = 0;

			if (rc.ScheduleInfo.EnableMultiDayEventBanner)
			{
				for (int i = startindex; i < startindex + rc.DaysPerWeek; ++i)
				{
					IUIHierarchyNode container = this.Children[i].Container;
					if (container.HasChildNodes)
					{

						int largestRow = -1;

						foreach (TaskLayout taskLayout in taskInfos)
						{
							if (largestRow < taskLayout.Row)
								largestRow = taskLayout.Row;

						}//end foreach

						// Marks rows that are taken for the current day; it grows below when every
						// row is in use.
						bool[] canBeReused = new bool[largestRow + 1];

						// Go through all banners of a day and check if they should be put
						// in one row from the previous day
						//
						foreach (IUIHierarchyNode hNode in container.ChildNodes)
						{
							foreach (TaskLayout taskLayout in taskInfos)
							{
								if (((ActivityProxy)taskLayout.HierarchyNode.Node.Target).DataKey ==
									((ActivityProxy)hNode.Node.Target).DataKey)
								{
									if (!taskLayout.Finished)
									{
										taskLayout.Days++; // doesn't count for the weekend
										canBeReused[taskLayout.Row] = true;

									}//end if

								}//end if

							}//end foreach

						}//end foreach

						// Go through all banners of a day and check if they should be added
						// as new TaskLayout-object to the collection
						//
						foreach (IUIHierarchyNode hNode in container.ChildNodes)
						{
							bool found = false;

							foreach (TaskLayout taskLayout in taskInfos)
							{
								if (((ActivityProxy)taskLayout.HierarchyNode.Node.Target).DataKey ==
									((ActivityProxy)hNode.Node.Target).DataKey)
								{
									if (!taskLayout.Finished)
									{
										found = true;
										TimeSpan span = new TimeSpan(((ActivityProxy)hNode.Node.Target).End.Ticks -
											((ActivityProxy)hNode.Node.Target).Start.Ticks);
										// The span is rounded up and one day added, e.g. an event
										// from 10:00 to 10:00 the next day gives 1 + 1 = 2 days;
										// once Days reaches that, the banner stops extending.
										int wholeDays = (int)Math.Ceiling(span.TotalDays) + 1;
										if (taskLayout.Days == wholeDays)
										{
											taskLayout.Finished = true;

										}//end if

									}//end if

								}//end if

							}//end foreach

							if (!found)
							{
								if (hNode.Node is AllDayUIElement)
								{
									int taskIndex = -1;

									int index;
									for (index = 0; index < canBeReused.Length; ++index)
									{
										if (!canBeReused[index])
										{
											taskIndex = index;
											break;
										}//end if

									}//end for

									if (taskIndex == -1)
										taskIndex = index;

									if (taskIndex == canBeReused.Length)
									{
										bool[] tmp = new bool[taskIndex + 1];

										for (int j = 0; j < canBeReused.Length; ++j)
										{
											tmp[j] = canBeReused[j];
										}//end for

										canBeReused = tmp;

									}//end if

									canBeReused[taskIndex] = true;

									TaskLayout taskLayout = new TaskLayout();

									taskLayout.Row = taskIndex;
									taskLayout.StartDay = nDay;
									taskLayout.Days = 1;
									taskLayout.HierarchyNode = hNode;
									taskInfos.Add(taskLayout);

									TimeSpan span = new TimeSpan(((ActivityProxy)hNode.Node.Target).End.Ticks -
										((ActivityProxy)hNode.Node.Target).Start.Ticks);
									int wholeDays = (int)Math.Ceiling(span.TotalDays) + 1;
									if (taskLayout.Days == wholeDays)
									{
										taskLayout.Finished = true;
									}//end if

									object dataKey = ((ActivityProxy)hNode.Node.Target).DataKey;

									if (dataKey != null)
									{
										if (firstOccurence != null && !firstOccurence.ContainsKey(dataKey))
											firstOccurence.Add(dataKey, hNode);

										if (lastOccurence != null)
										{
											// Replacing the entry keeps the latest node for each
											// key, so the last week's arrow is set on the final
											// piece of the event.
											if (lastOccurence.ContainsKey(dataKey))
												lastOccurence.Remove(dataKey);

											lastOccurence.Add(dataKey, hNode);

										}//end if

									}//end if

								}//end if

							}//end if

						}//end foreach

					}//end if

					++nDay;
				}//end for


			}//end if

			// Calculate the maximum row
			int differentRows = 0;
			int maxRow = -1;
			int taskInfosSize = taskInfos.Count;
			int[] rowArray = new int[taskInfosSize];

			while (++maxRow < taskInfosSize)
				rowArray[maxRow] = -1;

			maxRow = -1;

			while (++maxRow < taskInfosSize)
			{
				TaskLayout taskLayout = taskInfos[maxRow];
				// rowArray maps a row number to the index of the task in that row; rows at or
				// above the task count are left out.
				if (taskLayout.Row < taskInfosSize)
					rowArray[taskLayout.Row] = maxRow;
				
				if (taskLayout.Days > 1)
					++differentRows;
			
			}//end while


			// Only do something if there are at least 2 rows with banners
			if (differentRows > 1)
				return taskInfos;

			maxRow = -1;

			while (++maxRow < taskInfosSize)
			{
				if (rowArray[maxRow] >= 0)
				{
					TaskLayout task1 = taskInfos[rowArray[maxRow]];
					if (task1.Days <= 1)
					{
						int index;
						for (index = maxRow; ++index < taskInfosSize;)
						{
							if (rowArray[index] >= 0)
							{
								TaskLayout task2 = taskInfos[rowArray[index]];

								if (task2.Days > 1)
								{
									rowArray[index] = -1;
									index = task1.Row;
									task1.Row = task2.Row;
									task2.Row = index;

									break;
								}//end if

							}//end if

						}//end for

					}//end if

				}//end if

			}//end while
		
			return taskInfos;

		}//end GetTasksLayouted


		/// <summary>
		/// MaxTasks is the largest number of distinct rendered all-day events on any single day,
		/// which gives the number of banner rows.
		/// </summary>
		public AppointmentsInfo GetAppInfo()
		{
			int i = 0;
			if (rc.HasWeekNumbers)
			{
				++i;
			}
			// This loop only advances i past the header columns, so the loop below reads the day
			// areas.
			int end = i + rc.DaysPerWeek;
			for (int index = i; index < end; ++index)
			{
				++i;
			}

			ArrayList tasks = new ArrayList();
			AppointmentsInfo info = new AppointmentsInfo();

			for (int index = i; index < i + rc.DaysPerWeek; ++index)
			{
				foreach(IUIHierarchyNode child in Children[index].Container.ChildNodes)
				{
					UIElement el = child.Node;
					if (ShouldRenderChild(el) && el is AllDayUIElement)
					{
						ActivityProxy proxy = (ActivityProxy)((AllDayUIElement)el).Target;
						if (!tasks.Contains(proxy.DataKey))
						{
							tasks.Add(proxy.DataKey);
						}//end if

					}//end if

				}//end foreach

				if (info.MaxTasks < tasks.Count)
                    info.MaxTasks = tasks.Count;

				tasks.Clear();
				info.Days++;

			}//end for

			return info;

		}//end GetAppInfo

	}//end  class WebMonthViewWeek

}//end namespace 
