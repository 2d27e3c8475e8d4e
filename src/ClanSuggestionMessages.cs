/*
 * Requests pages of clan suggestions and submits a suggestion. GetClanSuggestionMessage sends the
 * requested page number and turns the "ps" reply array into a list of the "m" strings of its
 * objects. SubmitClanSuggestionMessage only names its command and relies on the base class for the
 * rest.
 */
using Sfs2X.Entities.Data;
using System.Collections.Generic;

public class ClanSuggestionMessages
{

    /// <summary>
    /// get suggestion clan owner with page
    /// </summary>
    public class GetClanSuggestionMessage : BaseMessageObject
    {
		public GetClanSuggestionMessage (int p)
		{
			this.page = p;
		}

		protected override string command{ get { return "get_clan_suggestion"; } }
		
		public int page { get; private set; }
       
        public List<string> listClan { get; private set; }

        protected override ISFSObject createMessage()
		{

			ISFSObject data = SFSObject.NewInstance ();
			data.PutInt ("page", this.page);
			return data;
		}

        protected override bool onExtensionResponse(string cmd, ISFSObject o)
        {
            // listClan is filled before the base handler runs, so it is set whatever the base
            // returns. It stays null until a reply arrives.
            listClan = toList(o.GetSFSArray("ps"));
			return base.onExtensionResponse(cmd, o);
        }

        /// <summary>
        /// parse data to list
        /// </summary>
        private List<string> toList(ISFSArray arr) 
        {
            List<string> arrClan = new List<string>();
            // The list keeps the server's array order, and an empty array gives an empty list.
            for (int i = 0; i < arr.Count;i++) 
            {
                ISFSObject temp = arr.GetSFSObject(i);
                string clanName = temp.GetUtfString("m");
                arrClan.Add(clanName);
            }
			return arrClan;
           
        }
      
       
    }

    /// <summary>
    /// submit suggestion clan owner 
    /// </summary>
	public class SubmitClanSuggestionMessage : BaseMessageObject
	{
		public SubmitClanSuggestionMessage ()
		{ }

		protected override string command{ get { return "submit_clan_suggestion"; } }
    }
}
