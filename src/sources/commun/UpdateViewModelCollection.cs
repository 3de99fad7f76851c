/*
 * Holds update view models and skips any that IsSameUpdateAs says is already present; inserts,
 * removals and TakeFirst run under one mutex.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using App.Strings;
using JaldeMex.SoftwareUpdate.ViewModels.TabUpdates;

public sealed class UpdateViewModelCollection : Collection<UpdateViewModel>
{
    /// <summary>
    /// Static, so all instances share this mutex and wait on each other.
    /// </summary>
    private static readonly Mutex ActiveUpdatesCollectionMutex = new Mutex();

    public bool HasItems()
    {
        return Items.Count > 0;
    }

    public void AddRange(IEnumerable<UpdateViewModel> updatesList)
    {
        foreach (var item in updatesList)
        {
            Add(item);
        }
    }

    /// <summary>
    /// Removes and returns the first item. On an empty collection, First throws; the exception is
    /// logged and null is returned.
    /// </summary>
    public UpdateViewModel TakeFirst()
    {
        UpdateViewModel updateVM = null;
        ActiveUpdatesCollectionMutex.WaitOne();
        try
        {
            updateVM = Items.First();
            Items.Remove(updateVM);
        }
        catch (Exception ex)
        {
            Serilog.Log.Information(ex, StringTable.GetString183());
        }
        ActiveUpdatesCollectionMutex.ReleaseMutex();
        return updateVM;
    }

    public void RemoveUpdate(UpdateViewModel updateVM)
    {
        ActiveUpdatesCollectionMutex.WaitOne();
        Items.Remove(updateVM);
        ActiveUpdatesCollectionMutex.ReleaseMutex();
    }

    /// <summary>
    /// Every Add, including those from AddRange, goes through here, so an update that matches an
    /// existing item is skipped silently.
    /// </summary>
    protected override void InsertItem(int index, UpdateViewModel updateVM)
    {
        ActiveUpdatesCollectionMutex.WaitOne();
        if (!Items.Any((item) => (updateVM.IsSameUpdateAs(item))))
        {
            base.InsertItem(index, updateVM);
        }
        ActiveUpdatesCollectionMutex.ReleaseMutex();
    }
}
