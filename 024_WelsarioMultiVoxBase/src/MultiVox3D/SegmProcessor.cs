/*
 * Keeps an ordered history of segmentation actions with a position cursor for undo and redo, plus
 * the labelled segmentation objects those actions write into a label volume. Process replays the
 * actions before the cursor into a segmentation series, after first filling it with the background
 * code when replay starts from zero. Undo, redo, GoToPosition and ClearHistory move the cursor and
 * move objects between the live list and a back-history list, so that objects used only by undone
 * actions disappear and come back on redo. Each change raises events, and NeedReprocess asks
 * listeners to run Process again. Load and Save persist objects, back history and every action,
 * with actions rebuilt by reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Welsario.Framework;
using System.Reflection;
using Welsario.Imaging;
using System.Globalization;

namespace Welsario.MultiVox.Base.MultiVox3D
{
	/// <summary>
	/// Index 0 of m_SegmObjects is always the background object made by the constructor; Load,
	/// ClearHistory and the undo code rely on it being there with code 1.
	/// </summary>
	public class SegmProcessor : IStorable, IGuidObject
	{
		/// <summary>
		/// Holds applied actions before m_SegmPosition and redoable actions from m_SegmPosition to
		/// the end; AddSegmAction drops the redoable tail.
		/// </summary>
		private List<ISegmAction> m_SegmActions = new List<ISegmAction>();
		private Cube3DBase m_Cube;
		private List<SegmObject> m_SegmObjects = new List<SegmObject>();
		private int m_SegmPosition;
		/// <summary>
		/// Objects detached by undo but kept so a redo can bring them back; they have no event
		/// handlers attached while here.
		/// </summary>
		private List<SegmObject> m_BackHistoryObjects = new List<SegmObject>();
		public int SegmPosition
		{
			get { return m_SegmPosition; }
		}
		public bool CanUndo
		{
			get { return m_SegmPosition > 0; }
		}
		public bool CanRedo
		{
			// True while actions exist past the cursor, for example 5 actions with the cursor at 3
			// leaves 2 redoable.
			get { return m_SegmActions.Count - m_SegmPosition > 0; }
		}
		public SegmObject[] SegmObjects
		{
			get { return m_SegmObjects.ToArray(); }
		}
		public event EventHandler NotClearedSegmObjectsChanged;
		public SegmObject[] NotClearedSegmObjects
		{
			get
			{
				List<SegmObject> result = new List<SegmObject>();
				foreach (SegmObject segm in m_SegmObjects)
				{
					if (!segm.Cleared)
						result.Add(segm);
				}
				return result.ToArray();
			}
		}
		/// <summary>
		/// Builds a code-to-colour map of visible objects for the overlay; Add throws if two
		/// visible objects share a code, and code 254 always ends up white whatever was added for
		/// it.
		/// </summary>
		public Dictionary<byte, Color> VisibleOverlayDictionary
		{
			get
			{
				Dictionary<byte, Color> dic = new Dictionary<byte, Color>();
				foreach (SegmObject segm_object in m_SegmObjects)
				{
					if (segm_object.Visible)
						dic.Add(segm_object.Code, segm_object.Color);
				}
				dic[254] = Color.White;
				return dic;
			}
		}
		public Cube3DBase Cube
		{
			get { return m_Cube; }
		}
		/// <summary>
		/// AddSegmObject replaces the Code set here with GetFreeCode, which returns 1 on the empty
		/// list, so the background still gets code 1 and sits at index 0.
		/// </summary>
		public SegmProcessor(Cube3DBase cube)
		{
			m_Cube = cube;
			SegmObject so = new SegmObject();
			so.Code = 1;
			so.Color = Color.Gray;
			so.Name = "Background";
			so.Visible = false;
			so.RenderMode = SegmRenderMode.Planes;
			AddSegmObject(so);
		}
		public ISegmAction[] SegmActions
		{
			// Only the applied part of the history, not the redoable tail.
			get { return m_SegmActions.GetRange(0, m_SegmPosition).ToArray(); }
		}
		/// <summary>
		/// Expects to run on a processor built by the constructor, because the code 1 element is
		/// loaded into the existing background at index 0 rather than added. Other objects keep
		/// their saved codes and get the processor's handlers; back-history objects are loaded
		/// without handlers, matching their detached state. Every loaded object and the processor
		/// itself go into RingReferenceList, and actions are loaded after the objects.
		/// </summary>
		public void Load(XmlElement e, StoreCollection collection)
		{
			m_Guid = new Guid(e.GetAttribute("Guid"));
			m_SegmPosition = int.Parse(e.GetAttribute("SegmPosition"), CultureInfo.InvariantCulture);
			foreach (XmlElement element in e.SelectNodes("./SegmObject"))
			{
				if (element.GetAttribute("Code") == "1")
				{
					m_SegmObjects[0].Load(element, collection);
					collection.RingReferenceList.Add(m_SegmObjects[0]);
				}
				else
				{
					SegmObject so = new SegmObject();
					so.Load(element, collection);
					so.VisibleChanged += new EventHandler(segmObject_VisibleChanged);
					so.ClearedChanged += new EventHandler(segmObject_ClearedChanged);
					m_SegmObjects.Add(so);
					collection.RingReferenceList.Add(so);
				}
			}
			XmlElement element2 = e.SelectSingleNode("BackHistoryObjects") as XmlElement;
			if (element2 != null)
			{
				foreach (XmlElement element in element2.SelectNodes("./SegmObject"))
				{
					SegmObject so = new SegmObject();
					so.Load(element, collection);
					m_BackHistoryObjects.Add(so);
					collection.RingReferenceList.Add(so);
				}
			}
			collection.RingReferenceList.Add(this);
			// Each action is rebuilt by reflection from its assembly and type name, through a
			// constructor that takes this processor. A missing assembly or an unusable type skips
			// that action and sets the cursor to -1, which after the loop puts the cursor at the
			// end of the actions that did load.
			foreach (XmlElement element in e.SelectNodes("./SegmAction"))
			{
				Assembly assembly = Assembly.Load(element.GetAttribute("AssemblyName"));
				if (assembly == null)
				{
					m_SegmPosition = -1;
					continue;
				}
				Type ty = assembly.GetType(element.GetAttribute("TypeName"));
				if (ty == null || !ty.IsClass || ty.IsAbstract || !typeof(ISegmAction).IsAssignableFrom(ty))
				{
					m_SegmPosition = -1;
					continue;
				}
				ISegmAction segm_action = (ISegmAction)Activator.CreateInstance(ty, new object[] { this });
				segm_action.Guid = new Guid(element.GetAttribute("Guid"));
				segm_action.Status = (SegmActionStatus)Enum.Parse(typeof(SegmActionStatus), element.GetAttribute("Status"));
				segm_action.Load(element, collection);
				m_SegmActions.Add(segm_action);
				collection.RingReferenceList.Add(segm_action);
			}
			if (m_SegmPosition == -1)
				m_SegmPosition = m_SegmActions.Count;
		}
		/// <summary>
		/// Writes every action, including the redoable ones past the cursor, so the whole undo and
		/// redo history survives a round trip through Load.
		/// </summary>
		public XmlElement Save(XmlDocument document, StoreCollection collection)
		{
			XmlElement result = document.CreateElement("SegmProcessor");
			result.SetAttribute("Guid", Guid.ToString());
			result.SetAttribute("SegmPosition", m_SegmPosition.ToString(CultureInfo.InvariantCulture));
			foreach (SegmObject so in SegmObjects)
				result.AppendChild(so.Save(document, collection));
			if (m_BackHistoryObjects.Count > 0)
			{
				XmlElement history = document.CreateElement("BackHistoryObjects");
				foreach (SegmObject so in m_BackHistoryObjects)
					history.AppendChild(so.Save(document, collection));
				result.AppendChild(history);
			}
			foreach (ISegmAction segm_action in m_SegmActions)
			{
				XmlElement node = document.CreateElement("SegmAction");
				node.SetAttribute("Guid", segm_action.Guid.ToString());
				node.SetAttribute("TypeName", segm_action.GetType().FullName);
				node.SetAttribute("AssemblyName", segm_action.GetType().Assembly.GetName().Name);
				node.SetAttribute("Status", segm_action.Status.ToString());
				segm_action.Save(node, document, collection);
				result.AppendChild(node);
			}
			return result;
		}
		private Guid m_Guid = Guid.NewGuid();
		public Guid Guid
		{
			get { return m_Guid; }
			set { m_Guid = value; }
		}

		public event EventHandler SegmPositionChanged;
		/// <summary>
		/// The object's own Code is always replaced by the lowest free code, and the handlers
		/// attached here are the ones that undo and RemoveSegmObject detach later.
		/// </summary>
		public void AddSegmObject(SegmObject segmObject)
		{
			segmObject.Code = GetFreeCode();
			segmObject.VisibleChanged += new EventHandler(segmObject_VisibleChanged);
			segmObject.ClearedChanged += new EventHandler(segmObject_ClearedChanged);
			m_SegmObjects.Add(segmObject);
			if (SegmObjectsChanged != null)
				SegmObjectsChanged(this, EventArgs.Empty);
			if (NotClearedSegmObjectsChanged != null)
				NotClearedSegmObjectsChanged(this, EventArgs.Empty);
		}
		void segmObject_ClearedChanged(object sender, EventArgs e)
		{
			if (NotClearedSegmObjectsChanged != null)
				NotClearedSegmObjectsChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Returns the lowest code from 1 to 254 that no live object uses, for example 3 when codes
		/// 1, 2 and 4 are taken; objects in back history are not checked. Throws once all 254 codes
		/// are in use.
		/// </summary>
		byte GetFreeCode()
		{
			for (byte i = 1; i < (byte)255; i++)
			{
				bool ok = true;
				foreach (SegmObject so in m_SegmObjects)
				{
					if (so.Code == i)
					{
						ok = false;
						break;
					}
				}
				if (ok)
					return i;
			}
			throw new Exception("No empty code");
		}
		/// <summary>
		/// A visibility change alters what the overlay shows, so it is reported as a data change
		/// rather than a list change.
		/// </summary>
		void segmObject_VisibleChanged(object sender, EventArgs e)
		{
			if (SegmDataChanged != null)
				SegmDataChanged(this, EventArgs.Empty);
		}
		/// <summary>
		/// Lets an action or other caller request a replay with its own per-action states.
		/// </summary>
		public void PerformNeedReprocess(System.Collections.Generic.Dictionary<ISegmAction, object> states)
		{
			if (NeedReprocess != null)
				NeedReprocess(this, states);
		}

		public event EventHandler SegmObjectsChanged;
		public event EventHandler SegmDataChanged;
		public event NeedReprocessHandler NeedReprocess;
		/// <summary>
		/// Replays actions from startSegmPosition up to the cursor into segmSeries and returns the
		/// cursor. With the cursor at 5 and start at 3, only actions 3 and 4 run, so a nonzero
		/// start assumes segmSeries already holds the result of the earlier actions. Progress
		/// counts from the start toward the cursor and is reset to 0 at the end.
		/// </summary>
		public int Process
		(
			Image3DSeries cubeSeries,
			Image3DSeries segmSeries,
			IProgress progress,
			int startSegmPosition,
			Dictionary<ISegmAction, object> states
		)
		{
			progress.Maximum = m_SegmPosition;
			progress.Value = startSegmPosition;
			// A full replay first fills every image with code 1, the background object's code.
			if (startSegmPosition == 0)
			{
				foreach (ImageBase image in segmSeries)
					image.Data.Initialize((byte)1);
			}
			// Clamps a cursor past the end, such as one read from a file that held fewer actions,
			// to the action count.
			if (m_SegmPosition >= m_SegmActions.Count)
				m_SegmPosition = m_SegmActions.Count;
			for (int i = startSegmPosition; i < m_SegmPosition; i++)
			{
				object state = null;
				// States are optional per action; an action with no entry, or a null dictionary,
				// gets a null state.
				if (states != null)
				{
					if (states.ContainsKey(m_SegmActions[i]))
						state = states[m_SegmActions[i]];
				}
				m_SegmActions[i].Process(Cube, cubeSeries, segmSeries, state);
				progress.Value++;
			}
			if (SegmDataChanged != null)
				SegmDataChanged(this, EventArgs.Empty);
			progress.Value = 0;
			return m_SegmPosition;
		}
		/// <summary>
		/// Detaching works with a new delegate because delegates compare equal by target and
		/// method. Removal is refused when any action in the history, including the redoable ones,
		/// still refers to the object.
		/// </summary>
		public void RemoveSegmObject(SegmObject segmObject)
		{
			segmObject.ClearedChanged -= new EventHandler(segmObject_ClearedChanged);
			segmObject.VisibleChanged -= new EventHandler(segmObject_VisibleChanged);
			foreach (ISegmAction segmAction in m_SegmActions)
			{
				foreach (SegmObject result in ObjectsForAction(segmAction))
				{
					if (result == segmObject)
						throw new InvalidOperationException("Some segmaction referenced to this object");
				}
			}
			m_SegmObjects.Remove(segmObject);
			if (SegmObjectsChanged != null)
				SegmObjectsChanged(this, EventArgs.Empty);
			if (NotClearedSegmObjectsChanged != null)
				NotClearedSegmObjectsChanged(this, EventArgs.Empty);
		}
		private ISegmAction m_CurrentAddSegmAction;
		public ISegmAction CurrentAddSegmAction
		{
			get { return m_CurrentAddSegmAction; }
		}
		/// <summary>
		/// Adding an action discards the redoable tail and the back history, because the objects
		/// kept for redo can no longer return. The action is exposed through CurrentAddSegmAction
		/// only while this call runs, including while NeedReprocess handlers execute.
		/// </summary>
		public void AddSegmAction(ISegmAction segmAction, bool needReprocess, Dictionary<ISegmAction, object> states)
		{
			m_CurrentAddSegmAction = segmAction;
			m_BackHistoryObjects.Clear();
			Boolean old = CanRedo;
			m_SegmActions.RemoveRange(m_SegmPosition, m_SegmActions.Count - m_SegmPosition);
			m_SegmActions.Add(segmAction);
			m_SegmPosition++;
			if (CanUndoChanged != null)
				CanUndoChanged(this, EventArgs.Empty);
			// CanUndo is always true after adding, while CanRedo changes only if a redoable tail
			// was dropped.
			if (old != CanRedo)
			{
				if (CanRedoChanged != null)
					CanRedoChanged(this, EventArgs.Empty);
			}
			if (needReprocess)
			{
				if (NeedReprocess != null)
					NeedReprocess(this, states);
			}
			m_CurrentAddSegmAction = null;
		}
		public void AddSegmAction(ISegmAction segmAction, Dictionary<ISegmAction, object> states)
		{
			AddSegmAction(segmAction, true, states);
		}
		/// <summary>
		/// Moves the cursor back to an earlier position in one step with the same object
		/// bookkeeping as PerformUndo; moving forward is rejected.
		/// </summary>
		public void GoToPosition(Int32 position)
		{
			if (m_SegmPosition == position)
				return;
			if (position > m_SegmPosition)
				throw new ArgumentException("position must be less than curreent position");
			if (position >= m_SegmActions.Count)
				throw new ArgumentException("position not in range of actions");
			Boolean old = CanRedo;
			if (!CanUndo)
				throw new InvalidOperationException("CanUndo false");
			m_SegmPosition = position;
			List<SegmObject> need_remove = new List<SegmObject>();
			// Scans every action from the new cursor to the end, redoable ones included; each
			// object they use is uncleared and becomes a removal candidate unless it is the
			// background or already in back history.
			for (int i = m_SegmPosition; i < m_SegmActions.Count; i++)
			{
				foreach (SegmObject segm_object in ObjectsForAction(m_SegmActions[i]))
				{
					segm_object.Cleared = false;
					if (segm_object.Code != 1 && !need_remove.Contains(segm_object) &&
						!m_BackHistoryObjects.Contains(segm_object))
						need_remove.Add(segm_object);
				}
			}
			// Candidates still used by an applied action stay. For example, with actions A0 using
			// X, A1 using Y and A2 using X, going to position 1 leaves only Y to remove, since A0
			// still needs X.
			for (int i = 0; i < m_SegmPosition; i++)
			{
				foreach (SegmObject segm_object in ObjectsForAction(m_SegmActions[i]))
				{
					if (need_remove.Contains(segm_object))
						need_remove.Remove(segm_object);
				}
			}
			// Removed objects lose their handlers and go to back history, where PerformRedo can
			// find them.
			if (need_remove.Count > 0)
			{
				foreach (SegmObject so in need_remove)
				{
					so.ClearedChanged -= new EventHandler(segmObject_ClearedChanged);
					so.VisibleChanged -= new EventHandler(segmObject_VisibleChanged);
					m_SegmObjects.Remove(so);
					if (!m_BackHistoryObjects.Contains(so))
						m_BackHistoryObjects.Add(so);
				}
				if (SegmObjectsChanged != null)
					SegmObjectsChanged(this, EventArgs.Empty);
				if (NotClearedSegmObjectsChanged != null)
					NotClearedSegmObjectsChanged(this, EventArgs.Empty);
			}
			// CanUndoChanged is raised only when undo becomes impossible, which is the only way
			// this call can change CanUndo.
			if (!CanUndo)
			{
				if (CanUndoChanged != null)
					CanUndoChanged(this, EventArgs.Empty);
			}
			if (old != CanRedo)
			{
				if (CanRedoChanged != null)
					CanRedoChanged(this, EventArgs.Empty);
			}
			// A null state dictionary makes the replay run every action without saved state.
			if (NeedReprocess != null)
				NeedReprocess(this, null);
		}
		/// <summary>
		/// Steps the cursor back by one action and detaches objects that only the undone and
		/// redoable actions use, following the same two scans as GoToPosition.
		/// </summary>
		public void PerformUndo()
		{
			Boolean old = CanRedo;
			if (!CanUndo)
				throw new InvalidOperationException("CanUndo false");
			m_SegmPosition--;
			List<SegmObject> need_remove = new List<SegmObject>();
			for (int i = m_SegmPosition; i < m_SegmActions.Count; i++)
			{
				foreach (SegmObject segm_object  in ObjectsForAction(m_SegmActions[i]))
				{
					segm_object.Cleared = false;
					if (segm_object.Code != 1 && !need_remove.Contains(segm_object) && 
						!m_BackHistoryObjects.Contains(segm_object))
						need_remove.Add(segm_object);
				}
			}
			for (int i = 0; i < m_SegmPosition; i++)
			{
				foreach (SegmObject segm_object  in ObjectsForAction(m_SegmActions[i]))
				{
					if (need_remove.Contains(segm_object))
						need_remove.Remove(segm_object);
				}
			}
			if (need_remove.Count > 0)
			{
				foreach (SegmObject so in need_remove)
				{
					so.ClearedChanged -= new EventHandler(segmObject_ClearedChanged);
					so.VisibleChanged -= new EventHandler(segmObject_VisibleChanged);
					m_SegmObjects.Remove(so);
					if (!m_BackHistoryObjects.Contains(so))
						m_BackHistoryObjects.Add(so);
				}
				if (SegmObjectsChanged != null)
					SegmObjectsChanged(this, EventArgs.Empty);
				if (NotClearedSegmObjectsChanged != null)
					NotClearedSegmObjectsChanged(this, EventArgs.Empty);
			}
			// The cursor always moves here, so SegmPositionChanged is raised unconditionally.
			if (SegmPositionChanged != null)
				SegmPositionChanged(this, EventArgs.Empty);
			if (!CanUndo)
			{
				if (CanUndoChanged != null)
					CanUndoChanged(this, EventArgs.Empty);
			}
			if (old != CanRedo)
			{
				if (CanRedoChanged != null)
					CanRedoChanged(this, EventArgs.Empty);
			}
			if (NeedReprocess != null)
				NeedReprocess(this, null);
		}
		/// <summary>
		/// Lists every object an action touches: its main object, a mask object and generated or
		/// multiple objects when the action has those interfaces. The same object can appear more
		/// than once, so callers check Contains before adding.
		/// </summary>
		static IEnumerable<SegmObject> ObjectsForAction(ISegmAction action)
		{
			if (action.SegmObject != null)
				yield return action.SegmObject;
			if (action is IMaskSegmAction)
			{
				IMaskSegmAction mask_action = (IMaskSegmAction)action;
				if (mask_action.MaskObject != null)
					yield return mask_action.MaskObject;
			}
			if (action is IGeneratedSegmAction)
			{
				foreach (SegmObject segm_object in ((IGeneratedSegmAction)action).GeneratedSegmObjects)
					yield return segm_object;
			}
			if (action is IMultipleSegmObjectAction)
			{
				foreach (SegmObject segm_object in ((IMultipleSegmObjectAction)action).SegmObjects)
					yield return segm_object;
			}
		}
		/// <summary>
		/// Steps the cursor forward and brings back any back-history object that an applied action
		/// now uses.
		/// </summary>
		public void PerformRedo()
		{
			Boolean old = CanUndo;
			if (!CanRedo)
				throw new InvalidOperationException("CanRedo false");
			m_SegmPosition++;
			List<SegmObject> revisible = new List<SegmObject>();
			// Collects objects of all actions up to the new cursor, not only the redone one, so
			// any object still in back history and needed by the applied history is found.
			for (int i=0;i<m_SegmPosition;i++)
			{
				foreach (SegmObject segm_object in ObjectsForAction(m_SegmActions[i]))
				{
					if (!revisible.Contains(segm_object))
						revisible.Add(segm_object);
				}
			}
			Boolean need_refresh = false;
			foreach (SegmObject so in revisible)
			{
				// A restored object gets a fresh free code, which can differ from the code it had
				// before the undo, and is made visible before its handlers are attached, so that
				// assignment raises no data change from this processor.
				if (m_BackHistoryObjects.Contains(so))
				{
					m_BackHistoryObjects.Remove(so);
					so.Code = GetFreeCode();
					so.Visible = true;
					m_SegmObjects.Add(so);
					so.VisibleChanged += new EventHandler(segmObject_VisibleChanged);
					so.ClearedChanged += new EventHandler(segmObject_ClearedChanged);
					need_refresh = true;
				}
			}
			if (need_refresh)
			{
				if (SegmObjectsChanged != null)
					SegmObjectsChanged(this, EventArgs.Empty);
				if (NotClearedSegmObjectsChanged != null)
					NotClearedSegmObjectsChanged(this, EventArgs.Empty);
			}
			// After redo CanUndo is always true and CanRedo can only have gone from true to false,
			// which is the one case reported here.
			if (!CanRedo)
			{
				if (CanRedoChanged != null)
					CanRedoChanged(this, EventArgs.Empty);
			}
			if (old != CanUndo)
			{
				if (CanUndoChanged != null)
					CanUndoChanged(this, EventArgs.Empty);
			}
			if (NeedReprocess != null)
				NeedReprocess(this, null);
		}
		/// <summary>
		/// Raises the same event as OnSegmDataChanged; both let outside code announce that label
		/// data changed.
		/// </summary>
		public void PerformSegmDataChanged()
		{
			if (SegmDataChanged != null)
				SegmDataChanged(this, EventArgs.Empty);
		}
		public void OnSegmDataChanged()
		{
			if (SegmDataChanged != null)
				SegmDataChanged(this, EventArgs.Empty);
		}
		public event EventHandler CanUndoChanged;
		public event EventHandler CanRedoChanged;

		#region SegmObject
		public enum ColorizeType
		{
			None,
			BlackWhite,
			Rainbow1,
			Rainbow2,
			Hot,
			Cold,
			Bone,
			Blood
		}
		/// <summary>
		/// Stored as bytes in the 0 to 255 range, so a mode can be used directly as a byte value.
		/// </summary>
		public enum SegmRenderMode
		{
			Cut = 0,
			Solid = 85,
			Surface = 170,
			Planes = 255
		}
		/// <summary>
		/// One labelled region: Code is the byte written into the segmentation volume, the other
		/// properties control how it is drawn, and most setters raise their own change event.
		/// </summary>
		public class SegmObject : IStorable, IGuidObject
		{
			private Boolean m_RenderAsSolid = true;
			private SegmRenderMode m_RenderMode = SegmRenderMode.Solid;
			Guid m_Guid = Guid.NewGuid();
			private Byte m_Code;
			private Color m_Color;
			private Byte m_Gloss;
			private Byte m_LutTransStart;
			private Byte m_LutTransEnd = 255;
			private String m_Name;
			private Byte m_Texture;
			private Byte m_Transparency = 255;
			private Boolean m_Visible = true;
			private ColorizeType m_Colorize;

			public event EventHandler ClearedChanged;
			private Boolean m_Cleared;
			/// <summary>
			/// The setter raises ClearedChanged on every assignment, even when the value is
			/// unchanged.
			/// </summary>
			public Boolean Cleared
			{
				get { return m_Cleared; }
				set
				{
					m_Cleared = value;
					if (ClearedChanged != null)
						ClearedChanged(this, EventArgs.Empty);
				}
			}
			/// <summary>
			/// Marks the object cleared without raising ClearedChanged, so no
			/// NotClearedSegmObjectsChanged follows.
			/// </summary>
			public void QuiteClearObject()
			{
				m_Cleared = true;
			}
			public SegmRenderMode RenderMode
			{
				get { return m_RenderMode; }
				set
				{
					m_RenderMode = value;
					if (RenderModeChanged != null)
						RenderModeChanged(this, EventArgs.Empty);
				}
			}
			public Boolean RenderAsSolid
			{
				get
				{
					return m_RenderAsSolid;
				}
				set
				{
					m_RenderAsSolid = value;
					if (RenderAsSolidChanged != null)
						RenderAsSolidChanged(this, EventArgs.Empty);
				}
			}
			public Byte Gloss
			{
				get { return m_Gloss; }
				set
				{
					m_Gloss = value;
					if (GlossChanged != null)
						GlossChanged(this, EventArgs.Empty);
				}
			}
			/// <summary>
			/// Reads and writes the LUT start value that is saved as LutTransStart.
			/// </summary>
			public Byte LutTransDispl
			{
				get { return m_LutTransStart; }
				set
				{
					m_LutTransStart = value;
					if (LutChanged != null)
						LutChanged(this, EventArgs.Empty);
				}
			}
			public Byte LutTransEnd
			{
				get { return m_LutTransEnd; }
				set
				{
					m_LutTransEnd = value;
					if (LutChanged != null)
						LutChanged(this, EventArgs.Empty);
				}
			}
			/// <summary>
			/// Byte arithmetic: start 10 and end 200 give 190, while a start above the end wraps
			/// modulo 256 in unchecked arithmetic, for example 200 and 10 give 66.
			/// </summary>
			public Byte LutTransMult
			{
				get { return (Byte)(m_LutTransEnd - m_LutTransStart); }
			}
			public Byte Transparency
			{
				get { return m_Transparency; }
				set
				{
					m_Transparency = value;
					if (TransparencyChanged != null)
						TransparencyChanged(this, EventArgs.Empty);
				}
			}
			public Byte Texture
			{
				get { return m_Texture; }
				set
				{
					m_Texture = value;
					if (TextureChanged != null)
						TextureChanged(this, EventArgs.Empty);
				}
			}
			public ColorizeType Colorize
			{
				get { return m_Colorize; }
				set
				{
					m_Colorize = value;
					if (ColorizeChanged != null)
						ColorizeChanged(this, EventArgs.Empty);
				}
			}
			public Boolean Visible
			{
				get { return m_Visible; }
				set
				{
					m_Visible = value;
					if (VisibleChanged != null)
						VisibleChanged(this, EventArgs.Empty);
				}
			}
			/// <summary>
			/// Set by SegmProcessor when the object is added or restored, so a value set beforehand
			/// does not survive AddSegmObject.
			/// </summary>
			public Byte Code
			{
				get { return m_Code; }
				set { m_Code = value; }
			}
			public String Name
			{
				get { return m_Name; }
				set { m_Name = value; }
			}
			public Color Color
			{
				get { return m_Color; }
				set
				{
					m_Color = value;
					if (ColorChanged != null)
						ColorChanged(this, EventArgs.Empty);
				}
			}
			/// <summary>
			/// Guid, Name, Code, Color and Visible must be present; the other attributes are
			/// optional and keep their field defaults when missing or empty, except RenderAsSolid,
			/// which becomes false when absent or unparsable.
			/// </summary>
			public void Load(XmlElement e, StoreCollection collection)
			{
				m_Guid = new Guid(e.GetAttribute("Guid"));
				m_Name = e.GetAttribute("Name");
				m_Code = Byte.Parse(e.GetAttribute("Code"), CultureInfo.InvariantCulture);
				// Color is read as the eight-digit hex ARGB text that Save writes, for example
				// FF00FF00 for opaque green.
				m_Color = Color.FromArgb(int.Parse(e.GetAttribute("Color"), System.Globalization.NumberStyles.HexNumber));
				m_Visible = bool.Parse(e.GetAttribute("Visible"));
				if (!String.IsNullOrEmpty(e.GetAttribute("Cleared")))
					m_Cleared = bool.Parse(e.GetAttribute("Cleared"));
				bool renderAsSolid;
				bool.TryParse(e.GetAttribute("RenderAsSolid"), out renderAsSolid);
				m_RenderAsSolid = renderAsSolid;
				string renderMode = e.GetAttribute("RenderMode");
				string colorize = e.GetAttribute("Colorize");
				string transparency = e.GetAttribute("Transparency");
				string gloss = e.GetAttribute("Gloss");
				string lutstart = e.GetAttribute("LutTransStart");
				string lutend = e.GetAttribute("LutTransEnd");
				if (!String.IsNullOrEmpty(transparency))
					m_Transparency = Byte.Parse(transparency);
				if (!String.IsNullOrEmpty(gloss))
					m_Gloss = Byte.Parse(gloss);
				if (!String.IsNullOrEmpty(lutstart))
					m_LutTransStart = Byte.Parse(lutstart);
				if (!String.IsNullOrEmpty(lutend))
					m_LutTransEnd = Byte.Parse(lutend);

				if (!String.IsNullOrEmpty(renderMode))
					m_RenderMode = (SegmRenderMode)Enum.Parse(typeof(SegmRenderMode), renderMode);
				// An unknown Colorize name is ignored and leaves the default, whereas an unknown
				// RenderMode name makes Enum.Parse throw.
				try
				{
					if (!String.IsNullOrEmpty(colorize))
						m_Colorize = (ColorizeType)Enum.Parse(typeof(ColorizeType), colorize);
				}
				catch
				{
				}
			}
			/// <summary>
			/// Writes every persisted property as an attribute; Load reads back the same attribute
			/// names.
			/// </summary>
			public XmlElement Save(XmlDocument document, StoreCollection collection)
			{
				XmlElement result = document.CreateElement("SegmObject");
				result.SetAttribute("Guid", Guid.ToString());
				result.SetAttribute("Code", Code.ToString());
				result.SetAttribute("Visible", Visible.ToString(CultureInfo.InvariantCulture));
				result.SetAttribute("Color", this.Color.ToArgb().ToString("X8"));
				result.SetAttribute("Name", Name);
				result.SetAttribute("RenderAsSolid", this.m_RenderAsSolid.ToString(CultureInfo.InvariantCulture));
				result.SetAttribute("RenderMode", this.m_RenderMode.ToString());
				result.SetAttribute("Transparency", m_Transparency.ToString());
				result.SetAttribute("Gloss", this.m_Gloss.ToString());
				result.SetAttribute("LutTransStart", this.m_LutTransStart.ToString());
				result.SetAttribute("LutTransEnd", this.m_LutTransEnd.ToString());
				result.SetAttribute("Colorize", this.Colorize.ToString());
				result.SetAttribute("Cleared", Cleared.ToString());
				return result;
			}
			public Guid Guid
			{
				get { return m_Guid; }
				set { m_Guid = value; }
			}

			public event EventHandler LutChanged;
			public event EventHandler ColorChanged;
			public event EventHandler VisibleChanged;
			public event EventHandler RenderAsSolidChanged;
			public event EventHandler TransparencyChanged;
			public event EventHandler GlossChanged;
			public event EventHandler TextureChanged;
			public event EventHandler ColorizeChanged;
			public event EventHandler RenderModeChanged;
		}
		#endregion

		/// <summary>
		/// Asks the user for a colour starting from yellow and returns a new unnamed-code object,
		/// or null when the dialog is cancelled; the code is assigned only when the object is
		/// passed to AddSegmObject.
		/// </summary>
		public static SegmObject MakeNewObject(IWin32Window parent)
		{
			using (ColorDialog dlg = new ColorDialog())
			{
				dlg.Color = Color.Yellow;
				if (dlg.ShowDialog(parent) == DialogResult.OK)
					return new SegmObject() { Color = dlg.Color, Name = "Object" };
			}
			return null;
		}

		/// <summary>
		/// Keeps only the background object at index 0 and empties actions and back history, then
		/// raises every list, position and undo or redo event and requests a full replay.
		/// </summary>
		public void ClearHistory()
		{
			if (m_SegmActions.Count == 0)
				return;	//ну и зачем делать лишние телодвижения?
			for (int i = 1; i < m_SegmObjects.Count; i++)
			{
				m_SegmObjects[i].VisibleChanged -= new EventHandler(segmObject_VisibleChanged);
				m_SegmObjects[i].ClearedChanged -= new EventHandler(segmObject_ClearedChanged);
			}
			m_SegmObjects.RemoveRange(1, m_SegmObjects.Count - 1);
			m_BackHistoryObjects.Clear();
			m_SegmActions.Clear();
			m_SegmPosition = 0;
			if (SegmObjectsChanged != null)
				SegmObjectsChanged(this, EventArgs.Empty);
			if (NotClearedSegmObjectsChanged != null)
				NotClearedSegmObjectsChanged(this, EventArgs.Empty);
			if (SegmPositionChanged != null)
				SegmPositionChanged(this, EventArgs.Empty);
			if (CanRedoChanged != null)
				CanRedoChanged(this, EventArgs.Empty);
			if (CanUndoChanged != null)
				CanUndoChanged(this, EventArgs.Empty);
			if (NeedReprocess != null)
				NeedReprocess(this, null);
		}

		/// <summary>
		/// Builds a compact snapshot of the applied state: objects carry only Guid, Code and
		/// Cleared, back history is left out, and only actions before the cursor are written. The
		/// element belongs to a fresh XmlDocument, so placing it in another document needs
		/// ImportNode.
		/// </summary>
		public XmlElement GetStateXml()
		{
			XmlDocument doc = new XmlDocument();
			StoreCollection coll = new StoreCollection();
			coll.RingReferenceList = new List<IGuidObject>();
			coll.StorableObjects = new List<IStorable>();
			XmlElement result = doc.CreateElement("SegmProcessor");
			result.SetAttribute("Guid", Guid.ToString());
			result.SetAttribute("SegmPosition", m_SegmPosition.ToString(CultureInfo.InvariantCulture));
			foreach (SegmObject so in SegmObjects)
			{
				XmlElement soe = so.Save(doc, coll);
				// These are display-only properties, removed so the snapshot reflects only what
				// the applied actions produce.
				string[] propstoremove = new string[]
				{
					"Visible",
					"Color",
					"Name",
					"RenderAsSolid",
					"RenderMode",
					"Transparency",
					"Gloss",
					"LutTransStart",
					"LutTransEnd",
					"Colorize"
				};
				foreach (string prop in propstoremove)
					soe.RemoveAttribute(prop);
				result.AppendChild(soe);
			}
			// The double bound keeps the loop inside the list when the cursor exceeds the action
			// count.
			for (int i = 0; i < m_SegmPosition && i < m_SegmActions.Count; i++)
			{
				ISegmAction segm_action = m_SegmActions[i];
				XmlElement node = doc.CreateElement("SegmAction");
				node.SetAttribute("Guid", segm_action.Guid.ToString());
				node.SetAttribute("TypeName", segm_action.GetType().FullName);
				node.SetAttribute("AssemblyName", segm_action.GetType().Assembly.GetName().Name);
				node.SetAttribute("Status", segm_action.Status.ToString());
				segm_action.Save(node, doc, coll);
				result.AppendChild(node);
			}
			return result;
		}

	}

}
