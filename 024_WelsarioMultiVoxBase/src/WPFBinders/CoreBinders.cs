/*
 * Attaches a collection-with-current-item object to a list control and binds the control to it.
 * When the attached value changes, the control's items source is bound to the object's Items, and
 * its selected item is bound two-way to the object's Item. WPF selectors and Telerik data controls
 * get the same pair of bindings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Welsario.Framework.States;
using Telerik.Windows.Controls;

namespace Welsario.MultiVox.Base.WPFBinders
{
    public sealed class CoreBinders
    {
        public static readonly DependencyProperty CollectionBinderProperty =
           DependencyProperty.RegisterAttached
           (
                "CollectionBinder",
                typeof (ICollectionWithCurrentItem),
                typeof (CoreBinders),
                new FrameworkPropertyMetadata(new CollectionWithCurrentItem<object>(), CollectionBinderPropertyChanged)
           );

        /// <summary>
        /// Runs only when the attached value actually changes, so a control left at the metadata
        /// default gets no bindings. The two type checks are independent, and any other control
        /// type is ignored.
        /// </summary>
        public static void CollectionBinderPropertyChanged
        (
            DependencyObject sender,
            DependencyPropertyChangedEventArgs args)
        {
            if (sender is Selector)
            {
                SelectorConnectionBinding(sender, args);
            }
            if (sender is DataControl)
            {
                TelerikDataControlBinding(sender, args);
            }
        }

        private static void TelerikDataControlBinding(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            // The binding source is the new attached object itself, not the control's DataContext.
            var itemsSourceBinding = new Binding("Items") {Source = args.NewValue};
            BindingOperations.SetBinding
            (
                sender,
                DataControl.ItemsSourceProperty,
                itemsSourceBinding
            );

            // Two-way, so a selection made in the control is written back to the object's Item,
            // and a change of Item moves the selection.
            var selectedItemBinging = new Binding("Item") {Source = args.NewValue, Mode = BindingMode.TwoWay};
            BindingOperations.SetBinding
            (
                sender,
                DataControl.SelectedItemProperty,
                selectedItemBinging
            );
        }

        private static void SelectorConnectionBinding
        (
            DependencyObject sender, 
            DependencyPropertyChangedEventArgs args)
        {
            var itemsSourceBinding = new Binding("Items") {Source = args.NewValue};
            BindingOperations.SetBinding
            (
                sender,
                Selector.ItemsSourceProperty,
                itemsSourceBinding
            );

            var selectedItemBinging = new Binding("Item") {Source = args.NewValue, Mode = BindingMode.TwoWay};
            BindingOperations.SetBinding
            (
                sender, 
                Selector.SelectedItemProperty,
                selectedItemBinging
            );
        }

        /// <summary>
        /// Assigning a different object triggers the change handler, which replaces both bindings
        /// on the element.
        /// </summary>
        public static void SetCollectionBinder(UIElement element, 
            ICollectionWithCurrentItem value)
        {
            element.SetValue(CollectionBinderProperty, value);
        }
    }
}
