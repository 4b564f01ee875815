/*
 * Declares a single Modified event for implementers to raise.
 */
using System;
namespace Welsario.DbConnection
{
  interface IModifiedNotifier
  {
    event EventHandler Modified;
  }
}
