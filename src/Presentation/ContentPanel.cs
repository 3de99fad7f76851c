namespace Presentation {

public sealed class ContentPanel : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
    private bool contentLoaded;

    public ContentPanel() {
        this.InitializeComponent();
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent() {
        if (contentLoaded) {
            return;
        }
        contentLoaded = true;
        System.Uri resourceLocator = new System.Uri(App.Strings.StringTable.GetString529(), System.UriKind.Relative);
        System.Windows.Application.LoadComponent(this, resourceLocator);
    }

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
        this.contentLoaded = true;
    }
}
}
