/*
 * Binds a TextBox to an item state in both directions. The converter turns the item into text and
 * text back into the item. Each handler detaches the opposite one while it writes, so the two
 * sides do not loop.
 */
using System.Windows.Forms;
using Welsario.Framework.States;
using System;

namespace Welsario.Windows.Controls.States.Bindings
{
  public class TextBoxCurrentItemStateBinder<T> : IDisposable
  {
    readonly ICurrentItemState<T> state;
    readonly StateConverter<T, string> converter;
    readonly TextBox textBox;

    public TextBoxCurrentItemStateBinder(TextBox textBox, ICurrentItemState<T> state, StateConverter<T, string> converter)
    {
      this.textBox = textBox;
      this.state = state;
      this.converter = converter;

      // The text is set before TextChanged is subscribed, so this first write does not call
      // converter.Reverse.
      textBox.Text = converter.Direct(state.Item);
      state.ItemChanged += state_ItemChanged;
      textBox.TextChanged += textBox_TextChanged;
    }

    void state_ItemChanged(object sender, EventArgs e)
    {
      // Сделано так, чтобы не вызывалось событие, которое перетрет данные пользователя открывающего окно
      textBox.TextChanged -= textBox_TextChanged;
      textBox.Text = converter.Direct(state.Item);
      textBox.TextChanged += textBox_TextChanged;

    }

    void textBox_TextChanged(object sender, EventArgs e)
    {
      // Добавлено для синхронизации изменений
      state.ItemChanged -= state_ItemChanged;
      // This runs on every text change, including each keystroke, so Reverse receives partly typed
      // text.
      state.Item = converter.Reverse(textBox.Text);
      state.ItemChanged += state_ItemChanged;
    }

    public void Dispose()
    {
      textBox.TextChanged -= textBox_TextChanged;
      state.ItemChanged -= state_ItemChanged;
    }
  }
}
