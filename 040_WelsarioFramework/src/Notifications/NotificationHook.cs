using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Welsario.Framework.Notifications
{
  /// <summary>
  /// Dispatches PropertyChanged from one source to per-property handlers and an optional common
  /// handler. The source is held through a WeakReference, so the hook alone does not keep it alive.
  /// </summary>
  public class NotificationHook<TF>
  {
    private Action<TF> _commonAction;
    private WeakReference _source;

    public NotificationHook(INotifyPropertyChanged source)
    {
      _source = new WeakReference(source);
      source.PropertyChanged += _target_PropertyChanged;
    }

    private SortedList<string,Action<TF>> _actions = new SortedList<string, Action<TF>>();

    private void _target_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Events from a sender that is not TF are dropped silently.
      if (!(sender is TF))
        return;
      // A null _source means Dispose has already run.
      if (_source == null)
        return;
      if (_source.Target == null)
        return;
      Action<TF> a;
      // The per-property handler runs first, then the common handler. A null or empty PropertyName
      // matches no per-property handler, because a null name is not looked up and no
      // handler is stored under "".
      if (e.PropertyName != null && _actions.TryGetValue(e.PropertyName, out a))
        a((TF)sender);
      if (_commonAction != null)
        _commonAction((TF)sender);
    }

    /// <summary>
    /// Runs every per-property handler in key order, sorted by property name, regardless of which
    /// property changed.
    /// </summary>
    public void TriggerAllPropertyHandlers(TF sender)
    {
      if (_source == null)
        return;
      if (_source.Target == null)
        return;
      foreach (var pair in _actions)
        pair.Value(sender);
    }

    public void TriggerCommonHandler(TF sender)
    {
      if (_source == null)
        return;
      if (_source.Target == null)
        return;
      if (_commonAction != null)
        _commonAction(sender);
    }

    /// <summary>
    /// Every setter returns this, so calls can be chained.
    /// </summary>
    public NotificationHook<TF> SetCommonHandler(Action<TF> action)
    {
      if (_source==null)
        throw new InvalidOperationException("Object was disposed.");
      _commonAction = action;
      return this;
    }

    public NotificationHook<TF> SetHandler<TP>(Expression<Func<TF, TP>> propertyExpressions, Action<TF> action)
    {
      if (_source == null)
        throw new InvalidOperationException("Object was disposed.");
      var name = NotificationObjectExtensions.ToPropertyName(propertyExpressions);
      // Registering the same property again replaces the earlier handler rather than adding a
      // second one.
      if (_actions.ContainsKey(name))
        _actions.Remove(name);
      _actions.Add(name, action);
      return this;
    }

    public NotificationHook<TF> RemoveHandler<TP>(Expression<Func<TF, TP>> propertyExpressions)
    {
      if (_source == null)
        throw new InvalidOperationException("Object was disposed.");
      var name = NotificationObjectExtensions.ToPropertyName(propertyExpressions);
      if (_actions.ContainsKey(name))
        _actions.Remove(name);
      return this;
    }

    public NotificationHook<TF> RemoveCommonHandler()
    {
      if (_source == null)
        throw new InvalidOperationException("Object was disposed.");
      _commonAction = null;
      return this;
    }

    public NotificationHook<TF> RemoveAllHandlers()
    {
      if (_source == null)
        throw new InvalidOperationException("Object was disposed.");
      _actions.Clear();
      return this;
    }


    #region IDisposable

    /// <summary>
    /// If the source has already been collected, this returns early. In that case _source stays
    /// non-null and SuppressFinalize is not called, so the finalizer will run this again.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      var s = (INotifyPropertyChanged)_source.Target;
      if (s == null)
        return;
      s.PropertyChanged -= _target_PropertyChanged;
      _source = null;
      //предполагаем, что вызов Dispose произойдёт, если мы удаляем ссылку на объект
      //в противном случае объект попадает в ФЗ и запускает эту процедуру очистки с отключенным флагом,
      //- что позволяет не обращаться к данным из ФЗ
      if (disposing)
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Очищает пользовательские ресурсы, занятые объектом.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
    }

    /// <summary>
    /// Очищает ресурсы перед утилизацией объекта сборщиком мусора.
    /// </summary>
    ~NotificationHook()
    {
      Dispose(false);
    }
    #endregion
  }
}
