/*
 * Holds four private numbers; the constructor sets none, so all start at zero.
 */
using UnityEngine;

public class ParternSelectTable{
	private long pid;
	private int winrate;
	private int bucket;
	private int oid;
	public ParternSelectTable(){
	}
}
