/*
 * Builds and renders the all-day event band of the day view, with one child area per visible day.
 * The constructor creates the per-day areas. Render either emits them as a single table row or,
 * when the multi-day banner is enabled, lays events out in rows where each event spans its days
 * with a colspan. GetTasksLayouted walks the day areas in column order, keeps one TaskLayout per
 * event key, and also sets the previous and next arrows on events that run past the visible range.
 * GetAppInfo supplies the row and column counts that Render and the frame's corner cell both rely
 * on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

using Infragistics.Serialization;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
    #region AllDayEventSectionUie

    internal class AllDayEventSectionUie : DayViewUieBase
    {
        public AllDayEventSectionUie(DayViewRenderContext context, object target, out IUIHierarchyNode node)
            : base(context, target, out node)
        {
            IUIHierarchyNode child;
            IUIHierarchyBuilder hb = this.Implementation.GetHierarchyBuilder();

            for (int i = 0; i < context.VisibleDays.Length; i++)
            {
                AllDayEventAreaUie uie = new AllDayEventAreaUie(context, i, out child);

                // Only the last of two or more day areas gets the extra cell, and only outside
                // full-height mode; DayHeadersUie uses the same rule, so the all-day columns line
                // up with the header columns.
                if (i > 0 && i + 1 == context.VisibleDays.Length && !this.Context.IsFullHeight)
                    uie.ExtraTD = true;

                // Children are appended in day order, so a child's index is the column index that
                // GetTasksLayouted and GetAppInfo use.
                hb.AppendChild(node, child);
            }
        }


        public override void Render(HtmlTextWriter sink)
        {
            WebScheduleInfo si = this.Context.WebScheduleInfo;

            if (si.EnableMultiDayEventBanner)
            {
                AppointmentsInfo ai = this.GetAppInfo();

                // render now
                if (ai.MaxTasks == 0)
                {
                    // No events on any rendered day leaves MaxTasks at 0, so one plain row of
                    // per-day areas is emitted instead of banner rows.
                    sink.RenderBeginTag(HtmlTextWriterTag.Tr);
                    base.Render(sink);
                    sink.RenderEndTag();
                    return;
                }
                // Layout runs before any event is rendered, because it also sets the PrevArrow and
                // NextArrow flags on the event elements.
                List<TaskLayout> taskLayouts = this.GetTasksLayouted();

                // One table row per banner row. Example with three days, event A on days 0 to 1
                // and event B on day 1: MaxTasks is 2. Row 0 writes A with colspan 2 and then an
                // empty cell for day 2. Row 1 writes an empty cell, then B with colspan 1, then
                // another empty cell.
                for (int i = 0; i < ai.MaxTasks; i++)
                {
                    Style style = this.Context.View.AllDayEventAreaStyle;
                    sink.AddAttribute("uie", "_ADA");
                    this.RenderStyle(sink, style);
                    sink.RenderBeginTag(HtmlTextWriterTag.Tr);
                    
                    for (int j = 0; j < ai.Days; j++)
                    {
                        bool foundTask = false;
                        // Each column either starts an event in this row (rendered once with a
                        // colspan over its days), lies inside an event spanning from an earlier
                        // column (no cell written), or gets an empty cell.
                        for (int k = 0; k < taskLayouts.Count; k++)
                        {
                            TaskLayout tl = taskLayouts[k];

                            if (tl.Row == i)
                            {
                                if (tl.StartDay == j)
                                {
                                    // The colspan attribute is queued on the writer and lands on
                                    // the next tag that is begun, which is the first tag
                                    // RenderNoTr opens, so nothing may be written between these
                                    // two calls.
                                    sink.AddAttribute(HtmlTextWriterAttribute.Colspan, tl.Days + "");
                                    if (tl.HierarchyNode.Node is AllDayEventUie)
                                    {
                                        ((AllDayEventUie)tl.HierarchyNode.Node).RenderNoTr(sink);
                                        foundTask = true;
                                    }
                                }
                                else if (j > tl.StartDay && j < tl.StartDay + tl.Days)
                                    foundTask = true;
                            }
                        }
                        // no task, write empty
                        if (!foundTask)
                        {
                            // A non-breaking space keeps the empty cell from collapsing.
                            sink.RenderBeginTag(HtmlTextWriterTag.Td);
                            sink.Write("&nbsp;");
                            sink.RenderEndTag();
                        }
                    }
                    
                    sink.RenderEndTag();
                }
            }
            else
            {
                sink.RenderBeginTag(HtmlTextWriterTag.Tr);

                base.Render(sink);

                sink.RenderEndTag();
            }
        }


        /// <summary>
        /// Assigns each event a banner row and a column span by walking the day areas in order. A
        /// TaskLayout stays open while its event keeps appearing on following days, and it grows
        /// one column per day until Days equals the event's Duration.Days + 1. New events take the
        /// lowest row not held by a layout continued into that day, so rows of finished layouts are
        /// reused.
        /// </summary>
        private List<TaskLayout> GetTasksLayouted()
        {
            List<TaskLayout> list = new List<TaskLayout>();
            // Column index of the current day area; it advances for every child, rendered or not,
            // matching how GetAppInfo counts Days.
            int day = 0;
            // First node seen for each event key, used for the previous arrow.
            Hashtable taskHT = new Hashtable();
            // Last node seen for each event key, used for the next arrow; later days replace
            // earlier entries.
            Hashtable lastTaskHT = new Hashtable();
            
            foreach (IUIHierarchyNode taskNode in this.Container.ChildNodes)
            {
                UIElement task = taskNode.Node;
                if (ShouldRenderChild(task))
                {
                    // On each day the row flags start all free, sized to the highest row used so
                    // far; only rows of layouts continued into this day are then marked taken.
                    int maxRows = -1;
                    foreach (TaskLayout tl in list)
                        if (maxRows < tl.Row)
                            maxRows = tl.Row;
                    bool[] rows = new bool[maxRows + 1];

                    // first register current tasks in the rows
                    foreach (IUIHierarchyNode outdatedTaskNode in task.Container.ChildNodes)
                    {
                        UIElement outdatedTask = outdatedTaskNode.Node;

                        // First pass: every open layout whose event also appears in this day's
                        // area grows by one column and holds its row, before any new event picks a
                        // row.
                        foreach (TaskLayout tl in list)
                        {
                            if (	((Activity)tl.HierarchyNode.Node.Target).Key == ((Activity)outdatedTaskNode.Node.Target).Key
                                && !tl.Finished)
                            {
                                tl.Days += 1;
                                rows[tl.Row] = true;
                            }
                        }
                    }

                    // now find task to register
                    foreach (IUIHierarchyNode currentTaskNode in task.Container.ChildNodes)
                    {
                        UIElement currentTask = currentTaskNode.Node;
                        bool taskFound = false;

                        // Second pass: an event that continues an open layout closes it once its
                        // span reaches the full duration. For example, a three-day event
                        // (Duration.Days 2) closes on its third column.
                        foreach (TaskLayout tl in list)
                        {
                            if (	((Activity)tl.HierarchyNode.Node.Target).Key == ((Activity)currentTaskNode.Node.Target).Key
                                && !tl.Finished)
                            {
                                taskFound = true;

                                int days = ((Activity)currentTaskNode.Node.Target).Duration.Days + 1;
                                    
                                if (tl.Days == days)
                                    tl.Finished = true;
                            }
                        }

                        // there is not TaskLayout waiting to be finished, create new
                        // and find row
                        if (!taskFound)
                        {
                            // Pick the first free row. If none is free, r ends at rows.Length and
                            // the array grows by one slot to open a new row.
                            int row = -1;
                            int r=0;
                            for (; r < rows.Length; r++)
                            {
                                if (!rows[r])
                                {
                                    row = r;
                                    break;
                                }
                            }
                            if (row == -1)
                                row = r;

                            if (row == rows.Length)
                            {
                                bool[] newRows = new bool[row + 1];
                                for (int i = 0; i < rows.Length; i++)
                                    newRows[i] = rows[i];
                                rows = newRows;
                            }
                            rows[row] = true;

                            // The new layout starts at this column covering one day, so a
                            // single-day event (Duration.Days 0) is finished at once.
                            TaskLayout tl = new TaskLayout();
                            tl.Row = row;
                            tl.StartDay = day;
                            tl.Days = 1;
                            tl.HierarchyNode = currentTaskNode;
                            list.Add(tl);

                            int days = ((Activity)currentTaskNode.Node.Target).Duration.Days + 1;

                            if (tl.Days == days)
                                tl.Finished = true;


                            //	(NOTE: customadd for next and prev arrow.)
                            object key = ((Activity)currentTaskNode.Node.Target).Key;
                            // Hashtable rejects null keys, so events without a key get no arrows.
                            if (key != null)
                            {
                                if (!taskHT.ContainsKey(key))
                                    taskHT.Add(key, currentTaskNode);

                                // Removing before adding lets the latest occurrence of the key
                                // win.
                                if (lastTaskHT.ContainsKey(key))
                                    lastTaskHT.Remove(key);

                                lastTaskHT.Add(key, currentTaskNode);
                            }
                        }
                    }
                }
                
                day++;
            }

            //	(NOTE: customadd for next and prev arrow.)
            foreach (IUIHierarchyNode node in taskHT.Values)
            {
                Activity app = node.Node.Target as Activity;
                if (app != null)
                {
                    // An event's first visible occurrence gets a previous arrow when the event
                    // starts before the first visible day.
                    SmartDate firstVisiblePoint = this.Context.VisibleDays[0];
                    if (app.StartDateTime.CompareTo(firstVisiblePoint) < 0)
                    {
                        AllDayEventUie uie = node.Node as AllDayEventUie;
                        if (uie != null)
                            uie.PrevArrow = true;
                    }
                }
            }

            foreach (IUIHierarchyNode node in lastTaskHT.Values)
            {
                Activity app = node.Node.Target as Activity;
                if (app != null)
                {
                    // The last visible instant is one second before the day after the last visible
                    // day, 23:59:59 on that day; events ending later get a next arrow on their
                    // last visible occurrence.
                    SmartDate lastVisiblePoint = this.Context.VisibleDays[this.Context.VisibleDays.Length - 1].AddDays(1).AddSeconds(-1);
                    if (app.EndDateTime.CompareTo(lastVisiblePoint) > 0)
                    {
                        AllDayEventUie uie = node.Node as AllDayEventUie;
                        if (uie != null)
                            uie.NextArrow = true;
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Sets Days to the number of day areas. MaxTasks is the largest count of distinct event
        /// keys in any single rendered area, with duplicate keys in one area counted once; the key
        /// list is cleared after each area. Public because the frame uses MaxTasks to size the
        /// rowspan of its corner cell.
        /// </summary>
        public AppointmentsInfo GetAppInfo()
        {
			ArrayList activityNames = new ArrayList();
            AppointmentsInfo ai = new AppointmentsInfo();

            foreach (IUIHierarchyNode node in this.Container.ChildNodes)
            {
                // Days counts every area, including ones ShouldRenderChild skips, so it equals the
                // column count.
                ai.Days++;
                UIElement child = node.Node;

                if (ShouldRenderChild(child))
                {
                    foreach (IUIHierarchyNode cNode in child.Container.ChildNodes)
                    {
						string key = ((Activity)cNode.Node.Target).Key;
						if(!activityNames.Contains(key))
						{
							activityNames.Add(key);
						}
                    }
                    if (ai.MaxTasks < activityNames.Count)
                        ai.MaxTasks = activityNames.Count;

                    activityNames.Clear();
                }
            }

            return ai;
        }
    }
    #endregion

    #region AppointmentsInfo

    /// <summary>
    /// Banner dimensions: MaxTasks rows by Days columns.
    /// </summary>
    internal class AppointmentsInfo
    {
        public int MaxTasks;
        public int Days;
    }
    #endregion

    #region TaskLayout

    /// <summary>
    /// Placement of one event in the banner. It holds the event's row, the column where it starts,
    /// the columns covered so far, and whether it has reached its full duration. It also holds the
    /// node from the event's first day, which is the one rendered.
    /// </summary>
    internal class TaskLayout
    {
        public int Row;
        public int StartDay;
        public int Days;
        public bool Finished;
        public IUIHierarchyNode HierarchyNode;
    }
    #endregion
}
