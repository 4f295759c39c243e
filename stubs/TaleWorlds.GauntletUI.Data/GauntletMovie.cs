// Stand-in for a movie read from its prefab file (GUI/Prefabs/<name>.xml): each element under
// <Window> becomes the UI framework's widget of that class name (a plain Widget when none is known), its children
// come from <Children>; an attribute "@Property" follows that property of the view model,
// DataSource="{Property}" hands the property's view model to the widget and its children, or, for a
// bound list, builds the <ItemTemplate> once per item as the list changes; "Command.<Event>" runs
// the view model's method of that name when the widget fires the event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.Library;

namespace TaleWorlds.GauntletUI.Data
{
    public class GauntletMovie : IGauntletMovie
    {
        private static Dictionary<string, Type> _widgetTypes;

        private readonly UIContext _context;

        private readonly List<Action> _unbinders = new List<Action>();

        public string MovieName { get; private set; }

        public Widget RootWidget { get; private set; }

        private GauntletMovie(UIContext context, string movieName)
        {
            _context = context;
            MovieName = movieName;
        }

        public static GauntletMovie Load(UIContext context, string movieName, string prefabPath, object dataSource)
        {
            XmlDocument document = new XmlDocument();
            document.Load(prefabPath);
            GauntletMovie movie = new GauntletMovie(context, movieName);
            XmlElement root = document.DocumentElement["Window"].ChildNodes.OfType<XmlElement>().First();
            movie.RootWidget = movie.Build(root, dataSource);
            return movie;
        }

        public void Release()
        {
            foreach (Action unbind in _unbinders)
            {
                unbind();
            }
            _unbinders.Clear();
        }

        private Widget Build(XmlElement element, object dataSource)
        {
            Widget widget = (Widget)Activator.CreateInstance(WidgetType(element.Name), _context);
            string dataSourcePath = element.GetAttribute("DataSource");
            if (dataSourcePath.StartsWith("{"))
            {
                dataSource = dataSource.GetType().GetProperty(dataSourcePath.Trim('{', '}')).GetValue(dataSource);
            }
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (attribute.Name == "DataSource")
                {
                    continue;
                }
                if (attribute.Name.StartsWith("Command."))
                {
                    BindCommand(widget, attribute.Name.Substring("Command.".Length), dataSource, attribute.Value);
                    continue;
                }
                // Here every other attribute is a view-model binding; the real movie also takes
                // literal values such as sizes and brushes.
                Bind(widget, widget.GetType().GetProperty(attribute.Name), dataSource, attribute.Value.Substring(1));
            }
            foreach (XmlElement child in element["Children"]?.ChildNodes.OfType<XmlElement>() ?? Enumerable.Empty<XmlElement>())
            {
                widget.AddChild(Build(child, dataSource));
            }
            XmlElement itemTemplate = element["ItemTemplate"]?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (itemTemplate != null && dataSource is IList list)
            {
                BindList(widget, itemTemplate, list);
            }
            return widget;
        }

        private void Bind(Widget widget, PropertyInfo target, object dataSource, string propertyName)
        {
            PropertyInfo source = dataSource.GetType().GetProperty(propertyName);
            target.SetValue(widget, Convert(source.GetValue(dataSource), target.PropertyType));
            ViewModel viewModel = (ViewModel)dataSource;
            System.ComponentModel.PropertyChangedEventHandler handler = (sender, e) =>
            {
                if (e.PropertyName == propertyName)
                {
                    target.SetValue(widget, Convert(source.GetValue(dataSource), target.PropertyType));
                }
            };
            viewModel.PropertyChanged += handler;
            _unbinders.Add(() => viewModel.PropertyChanged -= handler);
        }

        private void BindCommand(Widget widget, string eventName, object dataSource, string methodName)
        {
            MethodInfo method = dataSource.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Action<Widget, string, object[]> handler = (sender, firedEventName, args) =>
            {
                if (firedEventName == eventName)
                {
                    method.Invoke(dataSource, null);
                }
            };
            widget.EventFire += handler;
            _unbinders.Add(() => widget.EventFire -= handler);
        }

        private void BindList(Widget widget, XmlElement itemTemplate, IList list)
        {
            foreach (object item in list)
            {
                widget.AddChild(Build(itemTemplate, item));
            }
            EventInfo listChanged = list.GetType().GetEvent("ListChanged");
            ListChangedEventHandler handler = (sender, e) =>
            {
                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    widget.AddChildAtIndex(Build(itemTemplate, list[e.NewIndex]), e.NewIndex);
                }
                else if (e.ListChangedType == ListChangedType.ItemBeforeDeleted)
                {
                    widget.RemoveChild(widget.GetChild(e.NewIndex));
                }
                else if (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.Sorted)
                {
                    while (widget.ChildCount > 0)
                    {
                        widget.RemoveChild(widget.GetChild(0));
                    }
                    foreach (object item in list)
                    {
                        widget.AddChild(Build(itemTemplate, item));
                    }
                }
            };
            listChanged.AddEventHandler(list, handler);
            _unbinders.Add(() => listChanged.RemoveEventHandler(list, handler));
        }

        /// <summary>
        /// The view model's value as the widget property takes it: a colour given as text ("#RRGGBBAA")
        /// becomes the colour.
        /// </summary>
        private static object Convert(object value, Type type)
        {
            return type == typeof(Color) && value is string text ? Color.ConvertStringToColor(text) : value;
        }

        /// <summary>
        /// The widget class of that name.
        /// </summary>
        private static Type WidgetType(string name)
        {
            if (_widgetTypes == null)
            {
                Dictionary<string, Type> widgetTypes = new Dictionary<string, Type>();
                foreach (Type type in typeof(Widget).Assembly.GetTypes().Where(type => typeof(Widget).IsAssignableFrom(type) && !type.IsAbstract))
                {
                    widgetTypes.TryAdd(type.Name, type);
                }
                _widgetTypes = widgetTypes;
            }
            // An unknown name gives a plain Widget here; the real movie can instead expand a
            // prefab of that name.
            return _widgetTypes.TryGetValue(name, out Type widgetType) ? widgetType : typeof(Widget);
        }
    }
}
