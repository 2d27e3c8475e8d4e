/*
 * Reads and shows only the name, skipping the base call, so type, id and data stay unset.
 */
using UnityEngine;
using Sfs2X.Entities.Data;

public class Pyramid : Land {
	
	public override void setSFSOject (ISFSObject o)
	{
		name = o.GetUtfString (GameDefine.Land.L_NAME_STRING);
		showName ();
	}

}
