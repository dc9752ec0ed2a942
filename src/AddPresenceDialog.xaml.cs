/*
 * Collects a From and a To date for a new Presence. Picking a From date stores it in the
 * DateTimeProperty dependency property, and that property's change callback sets the To picker's
 * DisplayDateStart to the same date, so earlier dates are not offered. OK copies both selected
 * dates into presence and closes the dialog with a true result. The other button closes it with
 * false.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace DependencyPropertiesDemo
{
	/// <summary>
	/// Interaction logic for AddPresenceDialog.xaml
	/// </summary>
	public partial class AddPresenceDialog : Window
	{
		public Presence presence { get; set; }

		/// <summary>
		/// The default DateTime.Now is read once, when the class is initialized, and every dialog
		/// shares it. The callback runs only when a newly set value differs from the current one.
		/// </summary>
		public static readonly DependencyProperty DateTimePropertyProperty =
			DependencyProperty.Register(
			"DateTimeProperty",
			typeof(DateTime),
			typeof(AddPresenceDialog),
			new PropertyMetadata(
				DateTime.Now,
				DateTimePropertyChanged));

        public DateTime DateTimeProperty
        {
            get
            {
                return (DateTime)GetValue(DateTimePropertyProperty);
            }
            set
            {
                SetValue(DateTimePropertyProperty, value);
            }
        }
        //Callback method for change in DateTimeProperty value
        private static void DateTimePropertyChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            AddPresenceDialog c = (AddPresenceDialog)d;
            c.ToPicker.DisplayDateStart = c.FromPicker.SelectedDate;
        }

        public AddPresenceDialog()
		{
			InitializeComponent();
            // Created here so the caller can read it after ShowDialog returns true.
            presence = new Presence();
		}

		private void Button_Click(object sender, RoutedEventArgs e)
		{
            // OK needs both dates set; with either picker empty the dialog stays open.
            if (!FromPicker.SelectedDate.HasValue || !ToPicker.SelectedDate.HasValue) return;
            presence.From = FromPicker.SelectedDate.Value;
            presence.To = ToPicker.SelectedDate.Value;

            DialogResult = true;
		}

		private void Button_Click_1(object sender, RoutedEventArgs e)
		{
			DialogResult = false;
		}

		private void FromPicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
		{
			if (FromPicker.SelectedDate.HasValue)
			{
                DateTimeProperty = FromPicker.SelectedDate.Value;
            }
		}
	}
}
