using UnityEngine;
using System;

[Serializable]
public class UnitLocation {
	
	public int row;
	public int column;//index = column * 5 + row
	public int index;
	public Vector3 position;//postion in battle ground

	public UnitLocation(){
	}

    //This method is used to set unitIndex from GlobalOption
    public void setUnitIndex(int unitIndex) {
		this.row = unitIndex % 5;
        this.column = unitIndex / 5;
		this.index = unitIndex;
	}

    public override string ToString () {
		return string.Format ("[UnitLocation] row={0}, col={1}, position={2}, index={3}",
			this.row, this.column, this.position, this.index);
	}
}
