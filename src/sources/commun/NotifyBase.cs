/*
 * Base for bindable classes; subclasses call RaisePropertyChanged with a property name to notify
 * listeners.
 */
using System.ComponentModel;

public class NotifyBase : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void RaisePropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
