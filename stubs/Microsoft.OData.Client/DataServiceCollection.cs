// Stands in for Microsoft.OData.Client's DataServiceCollection<T>, written from this repository's callers:
// every generated entity creates its navigation collections with (null, TrackingMode.None), and 002
// PersonaBuilderEdit binds an entity with the (context, entitySetName, entityChanged, collectionChanged) ctor.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Microsoft.OData.Client;

public class DataServiceCollection<T> : ObservableCollection<T>
{
    readonly DataServiceContext? _context;
    readonly string? _entitySetName;
    readonly Func<EntityChangedParams, bool>? _entityChanged;
    readonly Func<EntityCollectionChangedParams, bool>? _collectionChanged;

    /// <summary>A plain collection: no context, no change tracking.</summary>
    public DataServiceCollection(IEnumerable<T>? items, TrackingMode trackingMode)
    {
        if (items != null)
        {
            foreach (var item in items) Add(item);
        }
    }

    /// <summary>A bound collection: entities added to it are tracked and their changes recorded in the context.</summary>
    public DataServiceCollection(DataServiceContext context, string entitySetName,
        Func<EntityChangedParams, bool>? entityChanged, Func<EntityCollectionChangedParams, bool>? collectionChanged)
        => (_context, _entitySetName, _entityChanged, _collectionChanged) = (context, entitySetName, entityChanged, collectionChanged);

    protected override void InsertItem(int index, T item)
    {
        base.InsertItem(index, item);
        if (_context != null && item != null) Bind(_context, item);
    }

    void Bind(DataServiceContext context, object entity)
    {
        if (context.Find(entity) == null) context.AddObject(_entitySetName!, entity);

        if (entity is INotifyPropertyChanged notifying)
        {
            notifying.PropertyChanged += (_, e) =>
            {
                if (context.Materializing > 0 || e.PropertyName == null) return;
                if (_entityChanged?.Invoke(new EntityChangedParams(entity, e.PropertyName)) == true) return;
                if (context.Find(entity) is not { } descriptor) return;
                context.UpdateObject(entity);
                if (!descriptor.PropertiesToSerialize.Contains(e.PropertyName)) descriptor.PropertiesToSerialize.Add(e.PropertyName);
            };
        }

        foreach (var (name, property) in Materializer.PropertiesOf(entity.GetType()))
        {
            if (Materializer.IsNavigation(property.PropertyType) && property.GetValue(entity) is INotifyCollectionChanged nested)
            {
                nested.CollectionChanged += (_, e) => OnNestedCollectionChanged(context, entity, property.Name, e);
            }
        }
    }

    /// <summary>Add → AddLink; remove → the collectionChanged callback, else the removed entity is deleted.</summary>
    void OnNestedCollectionChanged(DataServiceContext context, object source, string propertyName, NotifyCollectionChangedEventArgs e)
    {
        if (context.Materializing > 0) return;
        foreach (var target in e.NewItems ?? Array.Empty<object>())
        {
            if (_collectionChanged?.Invoke(new(NotifyCollectionChangedAction.Add, propertyName, source, target)) != true)
                context.AddLink(source, propertyName, target);
        }
        foreach (var target in e.OldItems ?? Array.Empty<object>())
        {
            if (_collectionChanged?.Invoke(new(NotifyCollectionChangedAction.Remove, propertyName, source, target)) != true
                && context.Find(target) != null)
            {
                context.DeleteObject(target);
            }
        }
    }
}
