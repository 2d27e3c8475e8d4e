/*
 * When the countdown completes, it grants one ticket through GlobalService.
 */
using UnityEngine;

public class TicketTimer : RisingTimer {
	public TicketTimer (long start, long end) : base (start, end) {
	}

	protected override void finished () {
		//+1 ticket
		GlobalService.addTicket ();
	}
}
