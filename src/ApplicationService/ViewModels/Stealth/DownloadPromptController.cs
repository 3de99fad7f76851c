using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using Presentation;
using JaldeMex.SoftwareUpdate;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;
using Serilog;

public sealed class DownloadPromptController
{
    private MessageWindow _parent;

    public DownloadPromptController(MessageWindow parent)
    {
        SetParent(parent);
    }

    public MessageWindow GetHostWindow()
    {
        return _parent;
    }

    private void SetParent(MessageWindow parent)
    {
        _parent = parent;
    }

    public Visibility ToolVisibility
    {
        get
        {
            var result = Visibility.Visible;

            var systemPowerShellExistsOnThisSystem = false;

            try
            {
                systemPowerShellExistsOnThisSystem = File.Exists(Path.Combine(
                    new[]
                    {
                        Environment.SystemDirectory + @"\WindowsPowerShell\v1.0\powershell.exe"
                    }));
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Environment / Path error");
            }

            if (!systemPowerShellExistsOnThisSystem)
            {
                // hide
                result = Visibility.Collapsed;
            }

            return result;
        }
    }

    public ICommand DownloadAnywayCommand
    {
        get
        {
            return new RelayCommand(() =>
            {
                if (GetHostWindow() != null)
                {
                    GetHostWindow().DialogResult = true;
                    TabUpdatesViewModel.TabUpdatesInstance.StartDownloadAnyway = true;
                    TabUpdatesViewModel.TabUpdatesInstance.DownloadCheckedUpdates();
                    GetHostWindow().Close();
                }
            });
        }
    }

    public ICommand OpenToolCommand
    {
        get
        {
            return new RelayCommand(() =>
            {
                if (GetHostWindow() != null)
                {
                    GetHostWindow().Close();
                }

                try
                {
                    Process.Start(Path.Combine(
                        new[]
                        {
                            Environment.SystemDirectory + @"\WindowsPowerShell\v1.0\powershell.exe"
                        }));
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Environment / Path error");
                }
            });
        }
    }

    public ICommand OpenMainWindowCommand
    {
        get
        {
            return new RelayCommand(() =>
            {
                if (GetHostWindow() != null)
                {
                    GetHostWindow().Close();
                }

                MainWindow.Instance.SesuExit();
            });
        }
    }
}
