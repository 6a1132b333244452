/*
 * Customizes the event list the designer shows for a WebDataGrid. The provider wraps the default
 * WebDataGrid provider and hands back a GridCustomTypeDescriptor for a grid instance that has
 * behaviors. That descriptor passes each event through unchanged, except events marked with
 * GridBehaviorAttribute whose behavior type is present in the grid's Behaviors. Those are wrapped
 * in CustomEventDescriptor, which forwards everything to the original event but reports itself as
 * browsable.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.ComponentModel;
using Infragistics.Web.UI.Design;
using System.Web.UI;
using Infragistics.Web.UI.GridControls;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using Infragistics.Web.UI.Design.Collections;

namespace Infragistics.Web.UI.Design
{
    public class GridTypeDescriptionProvider : TypeDescriptionProvider
    {
        /// <summary>
        /// The provider registered for WebDataGrid at construction becomes the parent, so every
        /// case not handled here falls back to it.
        /// </summary>
        public GridTypeDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(WebDataGrid)))
        { }

        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            if (instance == null)
            {
                return base.GetTypeDescriptor(objectType, instance);
            }

            WebDataGrid grid = instance as WebDataGrid;

            // Non-grid instances and grids with no behaviors get the parent's descriptor
            // unchanged, so no event is wrapped.
            if (grid == null || grid.Behaviors.Count == 0)
            {
                return base.GetTypeDescriptor(objectType, instance);
            }

            return new GridCustomTypeDescriptor(base.GetTypeDescriptor(objectType, instance), grid);
        }
    }

    public class GridCustomTypeDescriptor : CustomTypeDescriptor
    {
        private WebDataGrid _grid;

        internal GridCustomTypeDescriptor(ICustomTypeDescriptor parent, WebDataGrid grid)
            : base(parent)
        {
            _grid = grid;
        }

        public override EventDescriptorCollection GetEvents()
        {
            // Routes the parameterless overload through the filtered one, so both return the same
            // list.
            return GetEvents(null);
        }

        public override EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            EventDescriptorCollection collection = base.GetEvents(attributes);
            List<EventDescriptor> eventDescriptorList = new List<EventDescriptor>();
            foreach (EventDescriptor eventDescriptor in collection)
            {
                GridBehaviorAttribute attribute = eventDescriptor.Attributes[typeof(GridBehaviorAttribute)] as GridBehaviorAttribute;
                // Example: an event tagged with a behavior type is wrapped only while a behavior
                // of that type is in the grid; once the behavior is removed, the unwrapped
                // descriptor is returned. Untagged events are added as they are, and the original
                // order is kept.
                if (attribute != null && _grid.Behaviors.GetBehaviorByType(attribute.BehaviorType) != null)
                {
                    // The two-argument constructor is used, so Behavior stays null on descriptors
                    // built here.
                    eventDescriptorList.Add(new CustomEventDescriptor(eventDescriptor, _grid));
                    continue;
                }
                eventDescriptorList.Add(eventDescriptor);
            }
            return new EventDescriptorCollection(eventDescriptorList.ToArray());
        }
    }

    public class CustomEventDescriptor : EventDescriptor
    {
        #region Ctor
        /// <summary>
        /// The passed descriptor must be an EventDescriptor; the cast throws otherwise.
        /// </summary>
        public CustomEventDescriptor(MemberDescriptor eventDescriptor, object component, GridBehavior behavoir)
            : base(eventDescriptor)
        {
            _originalEventDescriptor = (EventDescriptor)eventDescriptor;
            _component = component;
            _behavior = behavoir;
        }

        public CustomEventDescriptor(MemberDescriptor eventDescriptor, object component)
            : base(eventDescriptor)
        {
            _originalEventDescriptor = (EventDescriptor)eventDescriptor;
            _component = component;
        }
        #endregion //Ctor

        #region Properties
        #region Public
        public EventDescriptor OriginalEventDescriptor
        {
            get { return _originalEventDescriptor; }
        }

        public GridBehavior Behavior
        {
            get { return _behavior; }
        }

        public override string Name
        {
            get
            {
                return OriginalEventDescriptor.Name;
            }
        }

        public override string DisplayName
        {
            get
            {
                return OriginalEventDescriptor.DisplayName;
            }
        }

        public override void AddEventHandler(object component, System.Delegate value)
        {
            OriginalEventDescriptor.AddEventHandler(component, value);
        }

        public override System.Type ComponentType
        {
            get { return OriginalEventDescriptor.ComponentType; }
        }

        public override System.Type EventType
        {
            get { return OriginalEventDescriptor.EventType; }
        }

        public override bool IsMulticast
        {
            get { return OriginalEventDescriptor.IsMulticast; }
        }

        public override void RemoveEventHandler(object component, System.Delegate value)
        {
            OriginalEventDescriptor.RemoveEventHandler(component, value);
        }

        #endregion //Public

        #region Private
        /// <summary>
        /// Returns true whatever the wrapped event reports, so every wrapped behavior event counts
        /// as browsable.
        /// </summary>
        public override bool IsBrowsable
        {
            get
            {
                return true;
            }
        }

        #endregion //Private
        #endregion //Properties

        #region Private
        private object _component = null;
        private EventDescriptor _originalEventDescriptor = null;
        private Infragistics.Web.UI.GridControls.GridBehavior _behavior = null;

        #endregion //Private

    }
}
