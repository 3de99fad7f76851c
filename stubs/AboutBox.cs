// Stand-in for JaldeMex.BrandIdentity.AboutBox, the maker's about box: its data classes and a plain
// WPF view (name, version, link, copyright, licence, components, and the chosen EULA's text).
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace JaldeMex.BrandIdentity.AboutBox
{
    public sealed class CopyrightInfo
    {
        public CopyrightInfo(string holder, string year)
        {
            Holder = holder;
            Year = year;
        }

        public string Holder { get; }

        public string Year { get; }

        public override string ToString()
        {
            return "Copyright \u00A9 " + Year + " " + Holder;
        }
    }

    public sealed class SoftwareComponentInfo
    {
        public SoftwareComponentInfo(string name, string version)
        {
            Name = name;
            Version = version;
        }

        public string Name { get; }

        public string Version { get; }

        public string Description { get; set; }
    }

    public sealed class SoftwareInfo
    {
        public SoftwareInfo(string name, string version, Uri uri, CopyrightInfo copyright)
        {
            Name = name;
            Version = version;
            Uri = uri;
            Copyright = copyright;
        }

        public string Name { get; }

        public string Version { get; }

        /// <summary>The product's web page.</summary>
        public Uri Uri { get; }

        public CopyrightInfo Copyright { get; }

        public Collection<SoftwareComponentInfo> Subcomponents { get; } = new Collection<SoftwareComponentInfo>();
    }

    public sealed class LicenseInfo
    {
        readonly Collection<Tuple<string, string>> _eulas = new Collection<Tuple<string, string>>();

        public LicenseInfo(string licensee, string organization, string serialNumber, string licenseType)
        {
            Licensee = licensee;
            Organization = organization;
            SerialNumber = serialNumber;
            LicenseType = licenseType;
            Eulas = new ReadOnlyCollection<Tuple<string, string>>(_eulas);
        }

        public string Licensee { get; }

        public string Organization { get; }

        public string SerialNumber { get; }

        public string LicenseType { get; }

        /// <summary>The EULAs: Item1 the language's name, Item2 the file's path.</summary>
        public ReadOnlyCollection<Tuple<string, string>> Eulas { get; }

        /// <summary>The EULA shown (one of Eulas).</summary>
        public Tuple<string, string> SelectedEula { get; set; }

        public void AddEula(string language, string path)
        {
            _eulas.Add(Tuple.Create(language, path));
        }
    }

    public sealed class AboutViewModel
    {
        public AboutViewModel(SoftwareInfo softwareInfo, LicenseInfo licenseInfo)
        {
            SoftwareInfo = softwareInfo;
            LicenseInfo = licenseInfo;
        }

        public SoftwareInfo SoftwareInfo { get; }

        public LicenseInfo LicenseInfo { get; }
    }

    /// <summary>
    ///     The about box's view; SetModel fills it.
    /// </summary>
    public sealed class AboutView : UserControl
    {
        readonly TextBlock _name = new TextBlock { FontSize = 16, FontWeight = FontWeights.Bold };
        readonly TextBlock _version = new TextBlock();
        readonly TextBlock _link = new TextBlock();
        readonly TextBlock _copyright = new TextBlock();
        readonly TextBlock _license = new TextBlock { TextWrapping = TextWrapping.Wrap };
        readonly ItemsControl _components = new ItemsControl { Margin = new Thickness(0, 8, 0, 8) };
        readonly ComboBox _eulas = new ComboBox { DisplayMemberPath = "Item1", HorizontalAlignment = HorizontalAlignment.Left, MinWidth = 150 };
        readonly RichTextBox _eulaText = new RichTextBox { IsReadOnly = true, VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Margin = new Thickness(0, 4, 0, 0) };
        AboutViewModel _model;

        public AboutView()
        {
            var panel = new DockPanel { LastChildFill = true };
            var header = new StackPanel();
            foreach (var element in new UIElement[] { _name, _version, _link, _copyright, _license, _components, _eulas })
            {
                header.Children.Add(element);
            }
            DockPanel.SetDock(header, Dock.Top);
            panel.Children.Add(header);
            panel.Children.Add(_eulaText);
            Content = panel;
            _eulas.SelectionChanged += OnEulaSelectionChanged;
        }

        public void SetModel(AboutViewModel model)
        {
            _model = model;
            DataContext = model;
            var software = model.SoftwareInfo;
            _name.Text = software.Name;
            _version.Text = "Version " + software.Version;
            _link.Inlines.Clear();
            if (software.Uri != null)
            {
                var hyperlink = new Hyperlink(new Run(software.Uri.ToString())) { NavigateUri = software.Uri };
                hyperlink.RequestNavigate += (sender, e) => Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
                _link.Inlines.Add(hyperlink);
            }
            _copyright.Text = software.Copyright?.ToString();
            var license = model.LicenseInfo;
            _license.Text = license == null ? null : string.Join(", ", new[] { license.Licensee, license.Organization, license.SerialNumber, license.LicenseType }.Where(s => !string.IsNullOrEmpty(s)));
            _components.ItemsSource = software.Subcomponents
                .Select(c => c.Name + " " + c.Version + (string.IsNullOrEmpty(c.Description) ? string.Empty : " - " + c.Description))
                .ToList();
            _eulas.ItemsSource = license?.Eulas;
            _eulas.SelectedItem = license?.SelectedEula;
            ShowEula(license?.SelectedEula);
        }

        void OnEulaSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_model?.LicenseInfo != null && _eulas.SelectedItem is Tuple<string, string> eula)
            {
                _model.LicenseInfo.SelectedEula = eula;
                ShowEula(eula);
            }
        }

        /// <summary>
        ///     Shows the EULA file's text (RTF or plain text).
        /// </summary>
        void ShowEula(Tuple<string, string> eula)
        {
            var document = new FlowDocument();
            if (eula != null)
            {
                try
                {
                    var bytes = File.ReadAllBytes(eula.Item2);
                    var isRtf = bytes.Length > 5 && System.Text.Encoding.ASCII.GetString(bytes, 0, 5) == "{\\rtf";
                    using (var stream = new MemoryStream(bytes))
                    {
                        new TextRange(document.ContentStart, document.ContentEnd).Load(stream, isRtf ? DataFormats.Rtf : DataFormats.Text);
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
                {
                    document.Blocks.Add(new Paragraph(new Run("The licence text " + eula.Item2 + " could not be read: " + ex.Message)));
                }
            }
            _eulaText.Document = document;
        }
    }
}
