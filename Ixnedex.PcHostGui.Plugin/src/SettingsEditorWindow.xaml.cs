/*
 * Builds a settings form at run time with one grid row per plugin setting, showing a label, a text
 * box and, if the setting has presets, a button that opens a preset menu. Once the grid has
 * loaded, LoadSettingsRequested is raised and the rows are then filled from the current setting
 * values. Three lists kept at the same index tie each row to its setting. Edits, including preset
 * choices, stay in the text boxes until OK writes them into the settings and raises
 * SaveSettingsRequested; Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Ixnedex.PcHostGui.Plugin
{
    public partial class SettingsEditorWindow : Window
    {
        public IPlugin Plugin { get; private set; }

        public event EventHandler SaveSettingsRequested;
        public event EventHandler LoadSettingsRequested;

        /// <summary>
        /// settings, textBoxes and buttons are parallel: index i in each refers to the same setting
        /// row, which is why buttons also stores null entries.
        /// </summary>
        private List<IPluginSetting> settings = new List<IPluginSetting>();
        private List<TextBox> textBoxes = new List<TextBox>();
        private List<Button> buttons = new List<Button>();

        /// <summary>
        /// Carries a target text box and a preset value on a menu item's Tag, so one shared click
        /// handler can apply whichever preset was chosen.
        /// </summary>
        private class TextBoxSetter
        {
            public TextBox TextBox { get; private set; }
            public string Value { get; private set; }

            public TextBoxSetter(TextBox txt, string value)
            {
                this.TextBox = txt; this.Value = value;
            }

            public void Set()
            {
                TextBox.Text = Value;
            }
        }

        public SettingsEditorWindow(IPlugin plugin)
        {
            this.Plugin = plugin;
            InitializeComponent();

            // A plugin named "Foo" gives the window title "Foo Settings".
            Title = string.Format("{0} Settings", plugin.Name);
        }

        protected virtual void OnSaveSettingsRequested(EventArgs e)
        {
            // The null check covers the case where no handler is subscribed, because raising an
            // event with no subscribers would throw.
            if (SaveSettingsRequested != null)
            {
                SaveSettingsRequested(this, e);
            }
        }

        protected virtual void OnLoadSettingsRequested(EventArgs e)
        {
            if (LoadSettingsRequested != null)
            {
                LoadSettingsRequested(this, e);
            }
        }

        private void GridLoaded(object sender, RoutedEventArgs e)
        {
            // Raised before Populate, so anything a handler changes in the settings is already
            // visible when each text box reads its setting's Value.
            OnLoadSettingsRequested(EventArgs.Empty);

            Populate();
        }

        private void Populate()
        {
            // Settings are enumerated once into a list here; later lookups by index rely on this
            // snapshot.
            settings = Plugin.Settings.ToList();
            foreach (var setting in settings)
            {
                gridMain.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                TextBlock text = new TextBlock()
                {
                    Margin = new Thickness(4),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Text = setting.Name
                };
                // RowDefinitions.Count - 1 is the row just added, so the label, text box and
                // button of one setting share a row.
                Grid.SetRow(text, gridMain.RowDefinitions.Count - 1);
                Grid.SetColumn(text, 0);
                this.gridMain.Children.Add(text);

                TextBox input = new TextBox
                {
                    Margin = new Thickness(4),
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    Text = setting.Value
                };
                Grid.SetRow(input, gridMain.RowDefinitions.Count - 1);
                Grid.SetColumn(input, 1);
                gridMain.Children.Add(input);
                this.textBoxes.Add(input);

                var presets = setting.Presets.ToList();
                // Presets are enumerated again when the button is clicked, so this list only
                // decides whether a button appears.
                if (presets.Count > 0)
                {
                    Button presetButton = new Button()
                    {
                        Margin = new Thickness(4),
                        VerticalAlignment = System.Windows.VerticalAlignment.Center,
                        Content = ">"
                    };
                    Grid.SetRow(presetButton, gridMain.RowDefinitions.Count - 1);
                    Grid.SetColumn(presetButton, 2);
                    presetButton.Click += PresetButtonClick;
                    gridMain.Children.Add(presetButton);
                    this.buttons.Add(presetButton);
                }
                else
                {
                    // A null placeholder keeps indices aligned, e.g. settings A (no presets) and B
                    // (presets) give buttons [null, buttonB], so buttonB maps to index 1.
                    this.buttons.Add(null);
                }
            }
        }

        private void PresetButtonClick(object sender, RoutedEventArgs e)
        {
            Button button = (Button)sender;
            // The index of the clicked button selects the matching text box and setting from the
            // parallel lists.
            int settingIndex = buttons.IndexOf(button);

            TextBox txt = textBoxes[settingIndex];
            var setting = settings[settingIndex];

            // A new menu is built on every click from the setting's current presets.
            ContextMenu menu = new ContextMenu();
            foreach (var preset in setting.Presets)
            {
                MenuItem item = new MenuItem();
                item.Header = preset.Name;
                item.Tag = new TextBoxSetter(txt, preset.Value);
                // Choosing a preset only changes the text box; the setting's Value changes only
                // when OK commits.
                item.Click += (sender2, e2) => ((TextBoxSetter)((MenuItem)sender2).Tag).Set();

                menu.Items.Add(item);
            }

            // The menu is shown at the mouse pointer without being attached to the button.
            menu.Placement = PlacementMode.MousePoint;
            menu.IsOpen = true;
        }

        /// <summary>
        /// Writes each text box back to the setting at the same index through its Value setter,
        /// then raises SaveSettingsRequested after every value is set.
        /// </summary>
        private void CommitValues()
        {
            for (int i = 0; i < settings.Count; i++)
            {
                settings[i].Value = textBoxes[i].Text;
            }

            OnSaveSettingsRequested(EventArgs.Empty);
        }

        private void OKButtonClick(object sender, RoutedEventArgs e)
        {
            CommitValues();
            this.Close();
        }

        private void CancelButtonClick(object sender, RoutedEventArgs e)
        {
            // Closing here discards any text edits; setting values stay as they were.
            this.Close();
        }
    }
}
