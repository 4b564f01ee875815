using System;
using System.Collections;
using System.Windows.Forms;

namespace Welsario.Windows.Controls
{
  /// <summary>
  /// Аргументы события смены состояний радиокнопок
  /// </summary>
  public class RadioChangedEventArgs : EventArgs
  {
    /// <summary>
    /// Радиокнопка, у которой произошла смена состояния
    /// </summary>
    public readonly IRadioButton Button;
    /// <summary>
    /// Конструктор <see cref="RadioChangedEventArgs"/>
    /// </summary>
    /// <param name="button">Радиокнопка, у которой произошла смена состояния</param>
    public RadioChangedEventArgs(IRadioButton button)
    {
      Button = button;
    }
  }

  /// <summary>
  /// Делегат обработчика события смены состояния радиокнопок
  /// </summary>
  /// <param name="sender">Источник события</param>
  /// <param name="e">Аргументы события</param>
  public delegate void RadioChangedHandler(object sender, RadioChangedEventArgs e);

  /// <summary>
  /// Список интерфейсов радиокнопок
  /// </summary>
  public class RadioButtonsList : IEnumerable
  {
    /// <summary>
    /// Событие смены состояния радиокнопок
    /// </summary>
    public event RadioChangedHandler RadioChanged;
    /// <summary>
    /// Событие добавление радиокнопки в список
    /// </summary>
    public event EventHandler ButtonAdded;
    /// <summary>
    /// Событие удаления радиокнопки из списка
    /// </summary>
    public event EventHandler ButtonRemoved;

    /// <summary>
    /// Вызов события смены состояния радиокнопок
    /// </summary>
    /// <param name="e">Аргументы события</param>
    protected virtual void OnRadioChanged(RadioChangedEventArgs e)
    {
      if (RadioChanged != null)
        RadioChanged(this, e);
    }
    /// <summary>
    /// Вызов события добавлиния радиокнопки в список
    /// </summary>
    /// <param name="e">Аргументы события</param>
    protected virtual void OnButtonAdded(EventArgs e) 
    {
      if (ButtonAdded != null)
        ButtonAdded(this, e);
    }
    /// <summary>
    /// Вызов события удаления радиокнопки из списка
    /// </summary>
    /// <param name="e">Аргументы события</param>
    protected virtual void OnButtonRemoved(EventArgs e) 
    { 
      if (ButtonRemoved != null)
        ButtonRemoved(this, e);
    }

    /// <summary>
    /// Добавляет радиокнопку в список
    /// </summary>
    /// <param name="button">Радиокнопка</param>
    /// <returns>Позиция в массиве для созданной радиокнопки</returns>
    public int Add(IRadioButton button)
    {
      int num = m_List.Add(button);
      button.CheckedChanged += new EventHandler(button_CheckedChanged);
      OnButtonAdded(EventArgs.Empty);
      return num;
    }
    /// <summary>
    /// Удаляет радиокнопку из списка
    /// </summary>
    /// <param name="button">Радиокнопка</param>
    public void Remove(IRadioButton button)
    {
      // Unknown buttons are ignored and raise no ButtonRemoved event.
      if (!m_List.Contains(button))
        return;

      button.CheckedChanged -= new EventHandler(button_CheckedChanged);
      m_List.Remove(button);
      OnButtonRemoved(EventArgs.Empty);
    }

    /// <summary>
    /// Очистка списка
    /// </summary>
    public void Clear()
    {
      // Handlers are detached from a copy, then the list is cleared. ButtonRemoved fires once for
      // the whole clear, even when the list was already empty.
      ArrayList tmpList = (ArrayList)m_List.Clone();
      foreach (IRadioButton button in tmpList)
        button.CheckedChanged -= new EventHandler(button_CheckedChanged);
      m_List.Clear();
      OnButtonRemoved(EventArgs.Empty);
    }

    /// <summary>
    /// Проверяет, содержится ли радиокнопка в списке
    /// </summary>
    /// <param name="button">Радиокнопка</param>
    /// <returns>true, если радиокнопка содержится в списке, в противном случае - false</returns>
    public bool Contains(IRadioButton button)
    {
      return m_List.Contains(button);
    }

    /// <summary>
    /// Количество радиокнопок в списке
    /// </summary>
    public int Count
    {
      get { return m_List.Count; }
    }

    /// <summary>
    /// Индексер списка интерфейсов радиокнопок
    /// </summary>
    /// <param name="index">Индекс</param>
    /// <returns>Интерфейс радиокнопки</returns>
    public IRadioButton this[int index]
    {
      get
      {
        return (IRadioButton)m_List[index];
      }
    }

    private ArrayList m_List = new ArrayList();
    private bool m_Processing;

    public IEnumerator GetEnumerator() { return m_List.GetEnumerator(); } 
 
    #region Утилиты
    /// <summary>
    /// Устанавливает радиокнопку как выбранную
    /// </summary>
    /// <param name="button">Выбранная радиокнопка</param>
    public void Check(IRadioButton button)
    {
      button.Checked = true;
      ButtonProcess(button);
    }
    /// <summary>
    /// Обработчик состояния компонента
    /// </summary>
    /// <param name="button">Интерфейс инициатора события</param>
    private void ButtonProcess(IRadioButton button)
    {
      if (m_Processing)
        return;
      bool check = false;
      foreach (IRadioButton item in m_List)
        if (button != item && item.Checked)
        {
          check = true;
          break;
        }

      if (check)
      {
        // Unchecking other buttons raises their CheckedChanged, which re-enters this method. Nested
        // calls return at once while m_Processing is set.
        m_Processing = true;
        try
        {
          foreach (IRadioButton item in m_List)
            if (button != item && item.Checked)
              item.Checked = false;
        }
        finally
        {
          m_Processing = false;
        }
        OnRadioChanged(new RadioChangedEventArgs(button));
      }
      else
        button.Checked = true;
    }

    /// <summary>
    /// Обработчик состояния радиокнопки
    /// </summary>
    /// <param name="sender">Источник события</param>
    /// <param name="args">Аргументы события</param>
    private void button_CheckedChanged(object sender, EventArgs args)
    {
      IRadioButton button = (IRadioButton)sender;
      ButtonProcess(button);
    }
    #endregion
  }
}
