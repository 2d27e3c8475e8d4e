// Stand-in for Tacticsoft TableView asset: TableView, lays every row's cell out under itself and pools cells for reuse.
using System.Collections.Generic;
using UnityEngine;

namespace Tacticsoft
{
    public class TableView : MonoBehaviour
    {
        readonly List<TableViewCell> visible = new List<TableViewCell>();
        readonly Dictionary<string, List<TableViewCell>> reusable = new Dictionary<string, List<TableViewCell>>();

        ITableViewDataSource source;
        bool requiresReload;
        public ITableViewDataSource dataSource { get => source; set { source = value; requiresReload = true; } }
        public bool isAwake { get; private set; }

        void Awake() { isAwake = true; }
        void Update() { if (requiresReload) ReloadData(); }

        public void ReloadData()
        {
            requiresReload = false;
            foreach (var cell in visible)
            {
                if (cell == null) continue;
                cell.gameObject.SetActive(false);
                if (!reusable.TryGetValue(cell.reuseIdentifier, out var pool)) reusable[cell.reuseIdentifier] = pool = new List<TableViewCell>();
                pool.Add(cell);
            }
            visible.Clear();
            if (dataSource == null) return;
            float top = 0f;
            // In this stub, every row gets a cell at once, while the real TableView asks its data
            // source only for the rows scrolled into view.
            int rows = dataSource.GetNumberOfRowsForTableView(this);
            for (int row = 0; row < rows; row++)
            {
                float height = dataSource.GetHeightForRowInTableView(this, row);
                var cell = dataSource.GetCellForRowInTableView(this, row);
                cell.transform.SetParent(transform, false);
                cell.transform.localPosition = new Vector3(0f, -top - height / 2f, 0f);
                cell.gameObject.SetActive(true);
                visible.Add(cell);
                top += height;
            }
        }

        public TableViewCell GetReusableCell(string reuseIdentifier)
        {
            if (!reusable.TryGetValue(reuseIdentifier, out var pool)) return null;
            while (pool.Count > 0)
            {
                var cell = pool[pool.Count - 1];
                pool.RemoveAt(pool.Count - 1);
                if (cell != null) return cell;
            }
            return null;
        }
    }
}
