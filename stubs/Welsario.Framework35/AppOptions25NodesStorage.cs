// Stand-in for the options-tree library that is not available: reads the option nodes from the
// APP_OPTIONS table (ID, PARENT_ID, NAME, VALUE, COMMENTS) of the configuration database that the
// ConnectionInfo points at, and writes changed values back. Without a connection it holds no nodes.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Welsario.DbConnection;
using Welsario.Framework35.NodesHierarchy.Base;

namespace Welsario.Configuration.Data.NodesSelector {
	public class AppOptions25NodesStorage : INodesStorage {
		readonly ConnectionInfo connectionInfo;
		readonly string rootName;

		/// <param name="rootName">name of the root option whose subtree is shown; empty for all</param>
		public AppOptions25NodesStorage(ConnectionInfo connectionInfo, string rootName) {
			this.connectionInfo = connectionInfo;
			this.rootName = rootName ?? "";
		}

		/// <summary>
		/// When set, child items whose name starts with '#' are comment lines of their parent node
		/// rather than nodes of their own.
		/// </summary>
		public bool UseCommentItemsLikeComments { get; set; }

		IList<Node> nodes;
		/// <summary>The root nodes, read on first use.</summary>
		public IList<Node> Nodes { get { return nodes ?? (nodes = Load()); } }

		IList<Node> Load() {
			var rows = new List<Tuple<long, long?, Node>>();
			try {
				using (var connection = connectionInfo.GetSqlConnection()) {
					connection.Open();
					using (var cmd = connection.CreateCommand()) {
						cmd.CommandText = "SELECT ID, PARENT_ID, NAME, VALUE, COMMENTS FROM APP_OPTIONS ORDER BY ID";
						using (var reader = cmd.ExecuteReader())
							while (reader.Read()) {
								long id = Convert.ToInt64(reader[0]);
								long? parent = reader.IsDBNull(1) ? (long?)null : Convert.ToInt64(reader[1]);
								rows.Add(Tuple.Create(id, parent, new Node(id, Text(reader, 2), Text(reader, 3), Text(reader, 4))));
							}
					}
				}
			} catch (Exception) {
				// No configuration database to be reached: the tree stays empty.
				return new List<Node>();
			}
			var byId = rows.ToDictionary(r => r.Item1, r => r.Item3);
			var roots = new List<Node>();
			foreach (var row in rows) {
				Node parent;
				if (row.Item2 == null || !byId.TryGetValue(row.Item2.Value, out parent)) {
					roots.Add(row.Item3);
				} else if (UseCommentItemsLikeComments && row.Item3.Name.StartsWith("#")) {
					var line = row.Item3.Name.Substring(1).Trim();
					parent.Comment = string.IsNullOrEmpty(parent.Comment) ? line : parent.Comment + Environment.NewLine + line;
				} else {
					parent.Children.Add(row.Item3);
				}
			}
			return rootName.Length == 0 ? roots : roots.Where(n => n.Name == rootName).ToList();
		}

		public void Save() {
			var changed = new List<Node>();
			Collect(Nodes, changed);
			if (changed.Count == 0)
				return;
			using (var connection = connectionInfo.GetSqlConnection()) {
				connection.Open();
				using (var transaction = connection.BeginTransaction()) {
					foreach (var node in changed)
						using (var cmd = connection.CreateCommand()) {
							cmd.Transaction = transaction;
							cmd.CommandText = "UPDATE APP_OPTIONS SET VALUE = @VALUE WHERE ID = @ID";
							AddParameter(cmd, "@VALUE", (object)node.Value ?? DBNull.Value);
							AddParameter(cmd, "@ID", node.Id);
							cmd.ExecuteNonQuery();
						}
					transaction.Commit();
				}
			}
			foreach (var node in changed)
				node.AcceptChanges();
		}

		static void Collect(IEnumerable<Node> nodes, List<Node> changed) {
			foreach (var node in nodes) {
				if (node.IsChanged)
					changed.Add(node);
				Collect(node.Children, changed);
			}
		}

		static void AddParameter(IDbCommand cmd, string name, object value) {
			var p = cmd.CreateParameter();
			p.ParameterName = name;
			p.Value = value;
			cmd.Parameters.Add(p);
		}

		static string Text(IDataRecord record, int i) {
			return record.IsDBNull(i) ? null : Convert.ToString(record[i]);
		}
	}
}
