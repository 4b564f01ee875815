/*
 * Builds a six-row login view backed by a model that implements the commit contract, then shows it
 * through the simple arrangement. Four combo rows are bound to current-item collections, and a
 * text row and a check box row are bound to plain states. The model keeps its OK command enabled
 * only while every combo collection has a current item, and its Save method raises Commited. The
 * dialog closes on Shown, so this test only exercises construction, layout and disposal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Welsario.Framework.ActionCommands;
using Welsario.Framework.States;
using Welsario.Windows.Controls.LinesArrange;
using Welsario.Windows.Controls.LinesArrange.Base;
using Welsario.Windows.Controls.LinesArrange.StateViews;
using static Welsario.Windows.Controls.Validator;
using NUnit.Framework;
using Welsario.Windows.Controls.ControlExtension;
using Welsario.Windows.Forms.LinesForm;
using Welsario.Windows.Forms.LinesForm.Base;

namespace Welsario.Windows.Forms.Tests.Lines
{
    [TestFixture]
    public class LinesFormTest
    {
        [Test]
        [RequiresSTA]
        public void LinesDisplayTest()
        {
            // One object serves as the data source for the rows and as the commit state passed to
            // the arrangement.
            LoginModel model = new LoginModel();

            LinesView view = new LinesView();
		    view.Header.Item = "Вход в систему";
		    view.AddLine(new Line(
				new LineItem()
				{
					Header = "Модальность:",
					StateView = new ComboStateView<Modality>(model.Modalitites, new SimpleStateProvider<Modality>()
					{
						ToDisplayName = w => w.Name
					})
				}
			));
		    view.AddLine(new Line(
				new LineItem()
				{
					Header = "Отделение:",
					StateView = new ComboStateView<Department>(model.Departments, new SimpleStateProvider<Department>()
					{
						ToDisplayName = w => w.Name
					})
				}
			));

		    view.AddLine(new Line(
				new LineItem()
				{
					Header = "Кабинет:",
					StateView = new ComboStateView<Room>(model.Rooms, new SimpleStateProvider<Room>()
					{
						ToDisplayName = w => w.Number.ToString()
					})
				}
			));

		    view.AddLine(new Line(
				new LineItem()
				{
					Header = "Сотрудник:",
					StateView = new ComboStateView<User>(model.Users, new SimpleStateProvider<User>()
					{
						ToDisplayName = w => w.ShortName
					})
				}
			));
			
		    view.AddLine(new Line(
				new LineItem()
				{
					Header = "Пароль:",
					StateView = new TextBoxStateView<string>(model.UserPassword,			
						Framework.States.StateConverters.StringToString)
				}
			));

			view.AddLine (new Line(
				new LineItem()
				{
					Header = "",
					StateView = new CheckBoxStateView(model.SavePassword, "Использовать при следующем входе в систему")
				}
			));
			

			// 480 pixels of client width, with 120 of them given to each header label.
			using (LinesDialog dialog = new LinesDialog(view, new SimpleArrange(480, 120, model)))
			{
				// Closed as soon as it is shown, so the test runs unattended.
				dialog.Shown += (s, e) => dialog.Close();
				dialog.ShowDialog();
			}
        }

		private class Modality
		{
			public string Name { get; set; }
		}

		private class Department
		{
			public string Name { get; set; }
		}

		private class Room
		{
			public int Number { get; set; }
		}

		private class User
		{
			public string ShortName { get; set; }
		}

		private class LoginModel : ICommitState
		{
			/// <summary>
			/// Iterator re-yields the four combo collections on each enumeration. The password and
			/// save flags are left out, so they never affect whether OK is enabled.
			/// </summary>
			private IEnumerable<ICollectionWithCurrentItem> Collections
			{
				get
				{
					yield return Modalitites;
					yield return Departments;
					yield return Rooms;
					yield return Users;
				}
			}

			private readonly ActionCommand okCommand;

			public readonly CollectionWithCurrentItem<Modality> Modalitites = new CollectionWithCurrentItem<Modality>();
			public readonly CollectionWithCurrentItem<Department> Departments = new CollectionWithCurrentItem<Department>();
			public readonly CollectionWithCurrentItem<Room> Rooms = new CollectionWithCurrentItem<Room>();
			public readonly CollectionWithCurrentItem<User> Users = new CollectionWithCurrentItem<User>();

			public readonly ICurrentItemState<string> UserPassword = new CurrentItemState<string>();
			public readonly ICurrentItemState<bool> SavePassword = new CurrentItemState<bool>();
			
			public LoginModel()
			{
				Modalitites.AddItems(Enumerable.Range(0, 10).Select(w => new Modality()
					{
						Name = w.ToString()
					}));

				Departments.AddItems(Enumerable.Range(0, 10).Select(w => new Department()
				{
					Name = w.ToString()
				}));

				// Range takes a start and a count, so this creates 110 rooms numbered 100 through
				// 209.
				Rooms.AddItems(Enumerable.Range(100, 110).Select(w => new Room()
				{
					Number = w
				}));

				Users.AddItems(Enumerable.Range(1, 10).Select(w => new User()
				{
					ShortName = w.ToString()
				}));

				okCommand = new ActionCommand(Save)
				{
					Name = "OK"
				};

				// Sets CanExecute from the initial selections before any change events arrive.
				UpdateOKState();

				// Each selection change recomputes whether OK may run.
				foreach (var collection in Collections)
					collection.ItemObjectChanged += (d, e) =>
					{ 
						UpdateOKState(); 
					};

				
			}

			private void UpdateOKState()
			{
				// True only when all four collections have a non-null current item.
				okCommand.CanExecute = Collections.All(w => w.ItemObject != null);
			}

			private void Save()
			{
				// Raising Commited lets the commit handler set DialogResult.OK and close the form.
				if (Commited != null)
					Commited(this, EventArgs.Empty);
			}

			public ICommandBase CommitAction
			{
				get { return okCommand; }
			}

			public event EventHandler Commited;

		    public ICommandBase CancelAction
		    {
		        get { return cancelAction; }
		    }

		    /// <summary>
		    /// Cancel binds to a command with no action of its own.
		    /// </summary>
		    private readonly ICommandBase cancelAction = new EmptyCommand();
		}
    }
}
