// Stand-in for the UI framework's widget: a node of the screen's tree with its children,
// components, layout values and events; each property set that changes a value raises
// PropertyChanged with the property's name.
using System;
using System.Collections.Generic;
using TaleWorlds.Library;
using TaleWorlds.TwoDimension;

namespace TaleWorlds.GauntletUI.BaseTypes
{
    public delegate bool WidgetSearchDelegate(Widget widget);

    public class Widget : PropertyOwnerObject
    {
        private readonly List<Widget> _children = new List<Widget>();

        private readonly List<WidgetComponent> _components = new List<WidgetComponent>();

        /// <summary>
        /// Raised with the event's name (a click is "Click") and its arguments.
        /// </summary>
        public event Action<Widget, string, object[]> EventFire;

        public Widget(UIContext context)
        {
            Context = context;
        }

        public UIContext Context { get; private set; }

        public Widget ParentWidget { get; private set; }

        public int ChildCount
        {
            get { return _children.Count; }
        }

        public Widget GetChild(int index)
        {
            return _children[index];
        }

        public void AddChild(Widget child)
        {
            AddChildAtIndex(child, _children.Count);
        }

        /// <summary>
        /// A child joining a tree under the context's root is connected to it; the panel then
        /// fires "ItemAdd".
        /// </summary>
        public void AddChildAtIndex(Widget child, int index)
        {
            child.ParentWidget?._children.Remove(child);
            _children.Insert(index, child);
            child.ParentWidget = this;
            if (child.IsConnectedToRoot != IsConnectedToRoot)
            {
                if (IsConnectedToRoot)
                {
                    child.ConnectedToRoot();
                }
                else
                {
                    child.DisconnectedFromRoot();
                }
            }
            EventFired("ItemAdd", child);
        }

        /// <summary>
        /// The child leaves the tree (and the root); the panel then fires "ItemRemove".
        /// </summary>
        public void RemoveChild(Widget child)
        {
            // Unlike the framework, this stub's removal does not first call OnBeforeRemovedChild
            // on the child.
            if (_children.Remove(child))
            {
                child.ParentWidget = null;
                if (child.IsConnectedToRoot)
                {
                    child.DisconnectedFromRoot();
                }
                EventFired("ItemRemove", child);
            }
        }

        /// <summary>
        /// Whether the widget is in the tree under its context's root, which the host updates.
        /// </summary>
        public bool IsConnectedToRoot { get; private set; }

        internal void ConnectedToRoot()
        {
            IsConnectedToRoot = true;
            OnConnectedToRoot();
            for (int i = 0; i < _children.Count; i++)
            {
                _children[i].ConnectedToRoot();
            }
        }

        internal void DisconnectedFromRoot()
        {
            IsConnectedToRoot = false;
            OnDisconnectedFromRoot();
            for (int i = 0; i < _children.Count; i++)
            {
                _children[i].DisconnectedFromRoot();
            }
        }

        protected virtual void OnConnectedToRoot()
        {
        }

        protected virtual void OnDisconnectedFromRoot()
        {
        }

        /// <summary>
        /// One frame of the host's update: the widget refreshes its state, then its children do.
        /// </summary>
        internal void Update(float dt)
        {
            RefreshState();
            for (int i = 0; i < _children.Count; i++)
            {
                _children[i].Update(dt);
            }
        }

        protected virtual void RefreshState()
        {
        }

        /// <summary>
        /// Called on a child before its parent takes it out of the tree.
        /// </summary>
        public virtual void OnBeforeRemovedChild(Widget preRemovedChild)
        {
        }

        /// <summary>
        /// Moves this widget to the given place among its parent's children.
        /// </summary>
        public void SetSiblingIndex(int index, bool useTargetChildAdditionList = false)
        {
            List<Widget> siblings = ParentWidget._children;
            siblings.Remove(this);
            siblings.Insert(Math.Min(index, siblings.Count), this);
        }

        public Widget FindChild(WidgetSearchDelegate widgetSearchDelegate)
        {
            return _children.Find(child => widgetSearchDelegate(child));
        }

        public Widget FindChild(string id)
        {
            return _children.Find(child => child.Id == id);
        }

        /// <summary>
        /// Follows the path from this widget: ".." to the parent, a name to the child with that id.
        /// </summary>
        public Widget FindChild(BindingPath path)
        {
            Widget widget = this;
            foreach (string node in path.Nodes)
            {
                widget = node == ".." ? widget.ParentWidget : widget.FindChild(node);
                if (widget == null)
                {
                    return null;
                }
            }
            return widget;
        }

        public void AddComponent(WidgetComponent component)
        {
            _components.Add(component);
        }

        public T GetComponent<T>() where T : WidgetComponent
        {
            return (T)_components.Find(component => component is T);
        }

        /// <summary>
        /// Raises EventFire; the host's input calls it for a click ("Click") on this widget, which a
        /// disabled widget does not take.
        /// </summary>
        public void EventFired(string eventName, params object[] args)
        {
            if (eventName == "Click" && !IsEnabled)
            {
                return;
            }
            EventFire?.Invoke(this, eventName, args);
        }

        public string Id { get => GetValue<string>(); set => SetValue(value); }

        public bool IsVisible
        {
            get => GetValue(true);
            set
            {
                if (SetValue(value, true))
                {
                    OnPropertyChanged(!value, nameof(IsHidden));
                }
            }
        }

        public bool IsHidden { get => !IsVisible; set => IsVisible = !value; }

        public bool IsEnabled
        {
            get => GetValue(true);
            set
            {
                if (SetValue(value, true))
                {
                    OnPropertyChanged(!value, nameof(IsDisabled));
                }
            }
        }

        public bool IsDisabled { get => !IsEnabled; set => IsEnabled = !value; }

        public bool CanAcceptEvents { get => GetValue<bool>(); set => SetValue(value); }

        public bool DoNotAcceptEvents { get => GetValue<bool>(); set => SetValue(value); }

        public bool DoNotPassEventsToChildren { get => GetValue<bool>(); set => SetValue(value); }

        public bool DoNotUseCustomScale { get => GetValue<bool>(); set => SetValue(value); }

        public bool DoNotUseCustomScaleAndChildren { get => GetValue<bool>(); set => SetValue(value); }

        public bool UpdateChildrenStates { get => GetValue<bool>(); set => SetValue(value); }

        public bool ClipContents { get => GetValue<bool>(); set => SetValue(value); }

        public bool ForcePixelPerfectRenderPlacement { get => GetValue<bool>(); set => SetValue(value); }

        public bool UseSiblingIndexForNavigation { get => GetValue<bool>(); set => SetValue(value); }

        public bool RenderLate { get => GetValue<bool>(); set => SetValue(value); }

        public bool HorizontalFlip { get => GetValue<bool>(); set => SetValue(value); }

        public bool VerticalFlip { get => GetValue<bool>(); set => SetValue(value); }

        public int GamepadNavigationIndex { get => GetValue(-1); set => SetValue(value, -1); }

        /// <summary>
        /// The size, alignment, margin and position values below are only stored in this stub;
        /// nothing measures, arranges or draws widgets from them, as the framework's layout does.
        /// </summary>
        public SizePolicy WidthSizePolicy { get => GetValue<SizePolicy>(); set => SetValue(value); }

        public SizePolicy HeightSizePolicy { get => GetValue<SizePolicy>(); set => SetValue(value); }

        public HorizontalAlignment HorizontalAlignment { get => GetValue<HorizontalAlignment>(); set => SetValue(value); }

        public VerticalAlignment VerticalAlignment { get => GetValue<VerticalAlignment>(); set => SetValue(value); }

        public float SuggestedWidth { get => GetValue<float>(); set => SetValue(value); }

        public float SuggestedHeight { get => GetValue<float>(); set => SetValue(value); }

        public float MinWidth { get => GetValue<float>(); set => SetValue(value); }

        public float MinHeight { get => GetValue<float>(); set => SetValue(value); }

        public float MaxWidth { get => GetValue<float>(); set => SetValue(value); }

        public float MaxHeight { get => GetValue<float>(); set => SetValue(value); }

        public float MarginLeft { get => GetValue<float>(); set => SetValue(value); }

        public float MarginRight { get => GetValue<float>(); set => SetValue(value); }

        public float MarginTop { get => GetValue<float>(); set => SetValue(value); }

        public float MarginBottom { get => GetValue<float>(); set => SetValue(value); }

        public float ExtendLeft { get => GetValue<float>(); set => SetValue(value); }

        public float ExtendRight { get => GetValue<float>(); set => SetValue(value); }

        public float ExtendTop { get => GetValue<float>(); set => SetValue(value); }

        public float ExtendBottom { get => GetValue<float>(); set => SetValue(value); }

        public float PositionXOffset { get => GetValue<float>(); set => SetValue(value); }

        public float PositionYOffset { get => GetValue<float>(); set => SetValue(value); }

        public float AlphaFactor { get => GetValue(1f); set => SetValue(value, 1f); }

        public float ColorFactor { get => GetValue(1f); set => SetValue(value, 1f); }

        public float SaturationFactor { get => GetValue<float>(); set => SetValue(value); }

        public float ValueFactor { get => GetValue<float>(); set => SetValue(value); }

        public Color Color { get => GetValue(new Color(1f, 1f, 1f)); set => SetValue(value, new Color(1f, 1f, 1f)); }

        public Sprite Sprite { get => GetValue<Sprite>(); set => SetValue(value); }

        public VisualDefinition VisualDefinition { get => GetValue<VisualDefinition>(); set => SetValue(value); }
    }
}
