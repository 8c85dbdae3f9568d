/*
 * Two WPF helper types built on dependency properties. DataResource is a Freezable that holds one
 * arbitrary BindingTarget value. ExtendedInputBinding is an InputBinding whose KeyCommand and
 * KeyCommandParameter copy each new value into the inherited Command and CommandParameter, so
 * those can be set through its own dependency properties; it also carries a DisplayName string.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace SoltaRia.GALRILOR
{
    public class DataResource : Freezable
    {
        public object BindingTarget
        {
            get { return GetValue(BindingTargetProperty); }
            set { SetValue(BindingTargetProperty, value); }
        }

        public static readonly DependencyProperty BindingTargetProperty =
            DependencyProperty.Register("BindingTarget", typeof(object), typeof(DataResource), 
            new UIPropertyMetadata(null));

        protected override Freezable CreateInstanceCore()
        {
            // Creating the runtime type rather than DataResource lets a derived class keep its own
            // type when WPF clones the instance.
            return (Freezable)Activator.CreateInstance(GetType());
        }

        /// <summary>
        /// Sealed so derived types cannot change cloning; the override only defers to Freezable's
        /// copy of the dependency property values.
        /// </summary>
        protected sealed override void CloneCore(Freezable sourceFreezable)
        {
            base.CloneCore(sourceFreezable);
        }
    }

    public class ExtendedInputBinding : InputBinding
    {
        /// <summary>
        /// DisplayName is only stored here and defaults to an empty string.
        /// </summary>
        public static readonly DependencyProperty DisplayNameProperty =
            DependencyProperty.Register("DisplayName", typeof(string), typeof(ExtendedInputBinding),
            new UIPropertyMetadata(string.Empty));
        
        public ICommand KeyCommand
        {
            get { return (ICommand)GetValue(KeyCommandProperty); }
            set { SetValue(KeyCommandProperty, value); }
        }

        public static readonly DependencyProperty KeyCommandProperty =
            DependencyProperty.Register("KeyCommand", typeof(ICommand), typeof(ExtendedInputBinding), 
            new UIPropertyMetadata(null, OnCommandChanged));

        /// <summary>
        /// Runs only when KeyCommand actually changes value; setting KeyCommand to null also clears
        /// Command.
        /// </summary>
        private static void OnCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedInputBinding)d).Command = e.NewValue as ICommand;
        }

        public object KeyCommandParameter
        {
            get { return GetValue(KeyCommandParameterProperty); }
            set { SetValue(KeyCommandParameterProperty, value); }
        }

        public static readonly DependencyProperty KeyCommandParameterProperty =
            DependencyProperty.Register("KeyCommandParameter", typeof(object), typeof(ExtendedInputBinding), 
            new UIPropertyMetadata(null, OnParameterChanged));

        /// <summary>
        /// Same mirroring for the parameter: each change to KeyCommandParameter is copied into
        /// CommandParameter.
        /// </summary>
        private static void OnParameterChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ExtendedInputBinding)d).CommandParameter = e.NewValue;
        }

        public string DisplayName
        {
            get { return (string)GetValue(DisplayNameProperty); }
            set { SetValue(DisplayNameProperty, value); }
        }
    }
}
