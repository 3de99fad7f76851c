namespace Presentation {

public sealed class MessageWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector {
    internal System.Windows.Shapes.Rectangle firstIcon;

    internal System.Windows.Shapes.Rectangle secondIcon;

    internal System.Windows.Controls.TextBlock messageText;

    internal System.Windows.Controls.Button firstButton;

    internal System.Windows.Controls.Button secondButton;

    private bool contentLoaded;

    public MessageWindow(Presentation.WindowMode mode) {
        this.InitializeComponent();
        this.DataContext = new global::DownloadPromptController(this);
        if (mode == Presentation.WindowMode.RestartRequiredAfterUpdate) {
            this.firstIcon.Visibility = System.Windows.Visibility.Visible;
            this.messageText.Text = Presentation.ResourceStrings.LocalizedMessage224();
        }
        if (mode == Presentation.WindowMode.RestartRequiredBeforeUpdate) {
            this.secondIcon.Visibility = System.Windows.Visibility.Visible;
            this.firstButton.Visibility = System.Windows.Visibility.Collapsed;
            this.secondButton.Visibility = System.Windows.Visibility.Collapsed;
            this.messageText.Text = Presentation.ResourceStrings.LocalizedMessage009();
        }
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent() {
        if (contentLoaded) {
            return;
        }
        contentLoaded = true;
        System.Uri resourceLocator = new System.Uri(App.Strings.StringTable.GetString137(), System.UriKind.Relative);
        System.Windows.Application.LoadComponent(this, resourceLocator);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
        switch (connectionId) {
        case 1:
            this.firstIcon = ((System.Windows.Shapes.Rectangle)(target));
            return;
        case 2:
            this.secondIcon = ((System.Windows.Shapes.Rectangle)(target));
            return;
        case 3:
            this.messageText = ((System.Windows.Controls.TextBlock)(target));
            return;
        case 4:
            this.firstButton = ((System.Windows.Controls.Button)(target));
            return;
        case 5:
            this.secondButton = ((System.Windows.Controls.Button)(target));
            return;
        default:
            this.contentLoaded = true;
            return;
        }
    }
}
}
