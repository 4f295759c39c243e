using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using TaleWorlds.Engine.GauntletUI;
using TaleWorlds.GauntletUI.BaseTypes;
using TaleWorlds.GauntletUI.Data;
using TaleWorlds.Library;
using Xunit;

namespace Tests.UI
{
    /// <summary>
    /// Opens the generated screens as the host does (a layer loading a movie with its view model)
    /// and looks through the widget tree they build.
    /// </summary>
    public static class Movies
    {
        static Movies()
        {
            UIResourceManager.Initialize();
        }

        public static (GauntletLayer Layer, IGauntletMovie Movie) Load(string movieName, ViewModel dataSource)
        {
            GauntletLayer layer = new GauntletLayer(0);
            IGauntletMovie movie = layer.LoadMovie(movieName, dataSource);
            Assert.NotNull(movie);
            return (layer, movie);
        }

        public static IEnumerable<Widget> All(Widget root)
        {
            yield return root;
            for (int i = 0; i < root.ChildCount; i++)
            {
                foreach (Widget widget in All(root.GetChild(i)))
                {
                    yield return widget;
                }
            }
        }

        /// <summary>
        /// The widget and property showing that value (on the widget or its brush), or null.
        /// </summary>
        public static (object Owner, PropertyInfo Property) Showing(Widget root, object value)
        {
            foreach (Widget widget in All(root))
            {
                foreach (object owner in new object[] { widget, (widget as BrushWidget)?.Brush })
                {
                    if (owner == null)
                    {
                        continue;
                    }
                    foreach (PropertyInfo property in owner.GetType().GetProperties())
                    {
                        if (property.GetIndexParameters().Length == 0 && property.PropertyType == value.GetType() && value.Equals(property.GetValue(owner)))
                        {
                            return (owner, property);
                        }
                    }
                }
            }
            return (null, null);
        }

        public static void AssertShown(Widget root, object value)
        {
            Assert.True(Showing(root, value).Owner != null, "no widget shows " + value);
        }

        /// <summary>
        /// The widget built for that list item.
        /// </summary>
        public static Widget ItemWidget(Widget root, object item)
        {
            foreach (Widget widget in All(root))
            {
                if (widget.GetComponent<GeneratedWidgetData>()?.Data == item)
                {
                    return widget;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the property of the widget showing that value, as a player's input would.
        /// </summary>
        public static void WriteBack(Widget root, object shownValue, object newValue)
        {
            (object owner, PropertyInfo property) = Showing(root, shownValue);
            Assert.NotNull(owner);
            property.SetValue(owner, newValue);
        }

        /// <summary>
        /// Clicks the screen's widgets one by one until the command's effect shows.
        /// </summary>
        public static void ClickUntil(Widget root, Func<bool> commandRan)
        {
            foreach (Widget widget in new List<Widget>(All(root)))
            {
                widget.EventFired("Click");
                if (commandRan())
                {
                    return;
                }
            }
            Assert.Fail("no button runs the command");
        }

        /// <summary>
        /// The jobs every screen does: it shows the view model's values and follows their changes
        /// (and writes the player's edits back) through the given string property, builds one
        /// widget per item of the given list (which holds two items) and follows its additions and
        /// removals (the first item is removed), runs a command on a button's click, and leaves no
        /// listener on the view model once released.
        /// </summary>
        public static void Check(string movieName, ViewModel dataSource, object owner = null, string property = null,
            IList list = null, Func<object> newItem = null, Func<bool> commandRan = null)
        {
            (GauntletLayer layer, IGauntletMovie movie) = Load(movieName, dataSource);
            Widget root = movie.RootWidget;
            if (owner != null)
            {
                PropertyInfo shown = owner.GetType().GetProperty(property);
                AssertShown(root, shown.GetValue(owner));
                shown.SetValue(owner, "changed " + property);
                AssertShown(root, "changed " + property);
                WriteBack(root, "changed " + property, "typed " + property);
                Assert.Equal("typed " + property, shown.GetValue(owner));
            }
            if (list != null)
            {
                Assert.Equal(2, list.Count);
                object first = list[0];
                Assert.NotNull(ItemWidget(root, first));
                Assert.NotNull(ItemWidget(root, list[1]));
                object added = newItem();
                list.Add(added);
                Assert.NotNull(ItemWidget(root, added));
                list.Remove(first);
                Assert.Null(ItemWidget(root, first));
            }
            if (commandRan != null)
            {
                ClickUntil(root, commandRan);
            }
            layer.ReleaseMovie(movie);
            AssertNoHandlers(dataSource);
        }

        /// <summary>
        /// Checks that no view model or bound list reachable from the view model has a listener left.
        /// </summary>
        public static void AssertNoHandlers(object dataSource)
        {
            AssertNoHandlers(dataSource, new HashSet<object>(ReferenceEqualityComparer.Instance), 0);
        }

        private static void AssertNoHandlers(object node, HashSet<object> seen, int depth)
        {
            if (node == null || depth > 6 || !seen.Add(node))
            {
                return;
            }
            for (Type type = node.GetType(); type != null; type = type.BaseType)
            {
                foreach (EventInfo eventInfo in type.GetEvents(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    FieldInfo field = type.GetField(eventInfo.Name, BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.True(field?.GetValue(node) == null, node.GetType().Name + "." + eventInfo.Name + " still has a listener");
                }
            }
            if (node is IEnumerable list && !(node is string))
            {
                foreach (object item in list)
                {
                    AssertNoHandlers(item, seen, depth + 1);
                }
            }
            foreach (PropertyInfo property in node.GetType().GetProperties())
            {
                if (property.GetIndexParameters().Length == 0 && (typeof(ViewModel).IsAssignableFrom(property.PropertyType) || typeof(IEnumerable).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(string)))
                {
                    AssertNoHandlers(property.GetValue(node), seen, depth + 1);
                }
            }
        }
    }
}
