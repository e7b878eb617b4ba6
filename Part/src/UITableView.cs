using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A list of rows, each a copy of the cell prefab, filled by the owner's callback; a click on a
/// row's button reports its index.
/// </summary>
public class UITableView : MonoBehaviour
{
    public GameObject prefabCell;
    public readonly List<GameObject> cells = new List<GameObject>();

    int _count;
    Action<int, GameObject> _onCell;
    Action<int> _onClick;

    public void Initialize(int count, Action<int, GameObject> onCell, Action<int> onClick)
    {
        _count = count;
        _onCell = onCell;
        _onClick = onClick;
        ReloadData();
    }

    public void ReloadData()
    {
        prefabCell.SetActive(false);
        foreach (var cell in cells)
            Destroy(cell);
        cells.Clear();

        for (int i = 0; i < _count; i++)
        {
            int index = i;
            var cell = Utility.Clone(prefabCell, true);
            cells.Add(cell);
            if (_onCell != null)
                _onCell(index, cell);
            if (_onClick != null)
                cell.GetComponent<Button>().onClick.AddListener(() => _onClick(index));
        }
    }
}
