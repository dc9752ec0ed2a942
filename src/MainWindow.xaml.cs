/*
 * Keeps the Presence records in memory and rebuilds DataBox from that list after each change.
 * Opening a file parses each line through the Presence string constructor into a new list, which
 * then replaces the old one. Saving writes one CSVFormat line per record. The changed flag is set
 * when the add dialog confirms a record, cleared after a confirmed save, and checked on exit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using Microsoft.Win32;

namespace DependencyPropertiesDemo
{
	/// <summary>
	/// Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		private List<Presence> presences = new List<Presence>();
		private bool changed = false;

		public MainWindow()
		{
			InitializeComponent();
		}

		private void NewMenuItem_Click(object sender, RoutedEventArgs e)
		{
			presences.Clear();
			UpdateGUI();
		}

		private void UpdateGUI()
		{
			DataBox.Items.Clear();
			foreach(Presence presence in presences)
			{
				DataBox.Items.Add(presence);
			}
		}

		private void OpenMenuItem_Click(object sender, RoutedEventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			if (dialog.ShowDialog() == true)
			{
				LoadData(dialog.FileName);
			}
		}



        private void LoadData(string FileName)
        {
            // Lines are collected in a separate list, so if opening or reading the file throws,
            // the data already shown stays as it was.
            List<Presence> tempPresences = new List<Presence>();
            using (StreamReader reader = new StreamReader(FileName))
            {
                String line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        tempPresences.Add(new Presence(line));
                    }
                    catch (DataFormatException e)
                    {
                        // A bad line shows a message and is skipped while later lines still load.
                        // For example, three lines with a malformed middle line give two records
                        // and one message.
                        MessageBox.Show("Error loading data: " + e.Message, "Error");
                    }
                }
            }

            presences = tempPresences;

            UpdateGUI();
        }

        private void SaveMenuItem_Click(object sender, RoutedEventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			if (dialog.ShowDialog() == true)
			{
				SaveData(dialog.FileName);
				changed = false;
			}
		}

		private void SaveData(String FileName)
		{
			using (StreamWriter writer = new StreamWriter(FileName))
			{
				foreach(Presence presence in presences)
				{
					writer.WriteLine(presence.CSVFormat());
				}
			}
		}

		private void ExitMenuItem_Click(object sender, RoutedEventArgs e)
		{
            // If records were added and not saved, OK runs the save dialog and Cancel leaves the
            // window open.
            if (!changed)
            {
                Application.Current.Shutdown();
            }
            else if (MessageBox.Show("Aktualni data nejsou ulozena. Prejete si je ulozit?", "Varovani", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                SaveMenuItem_Click(sender, e);
            }
        }

		private void AddMenuItem_Click(object sender, RoutedEventArgs e)
		{
			AddPresenceDialog dialog = new AddPresenceDialog();
			if (dialog.ShowDialog() == true)
			{
				// Reached only after OK, which requires both dates to be set.
				presences.Add(dialog.presence);
				changed = true;
				UpdateGUI();
			}
		}
	}
}
