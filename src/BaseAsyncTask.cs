/*
 * Base for polled loading tasks: updateMe advances work, isFinished marks completion.
 */
using UnityEngine;

public class BaseAsyncTask
{
	public bool isFinished = false;
	private string _id;
	public BaseAsyncTask(string id)
	{
        _id = id;
	}

	public string id
	{
		get
		{
            return _id;
		}
	}

	public virtual void updateMe()
	{

	}
}
