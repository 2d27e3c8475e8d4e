/*
 * Builds the "clan_get_info" requests that fetch clan fields by tag and reads back their replies.
 * Each message sends its tag, a request id and the list of field keys it wants. Because both
 * message types share one command, onExtensionResponse keeps a reply only when the echoed request
 * id matches its own. GetClanInfoMessage keeps the first returned object and exposes it through
 * ClanObjectParser, whose properties read the same short keys the request lists.
 * GetClanListInfoMessage also asks for "members" and keeps the whole returned array.
 */
using System;
using Sfs2X.Entities.Data;

public class ClanMessages
{

	/// <summary>
	/// Read-through view over one clan object. Every property looks up its key in output on each
	/// access, so nothing is cached and changes to the wrapped object show at once.
	/// </summary>
	public class ClanObjectParser
	{
		public ISFSObject output {get; private set;}
		
		public ClanObjectParser(ISFSObject o)
		{
			output = o;
		}
		
		public string name
		{
			get { return output.GetUtfString("ns"); }
		}
		
		public int logo
		{
			get { return output.GetInt("li"); }
		}
		public int quota
		{
			get { return output.GetInt("quota"); }
		}
		
		public string desc
		{
			get{ return output.GetUtfString("ds"); }
		}
		
		public int point
		{
			get{ return output.GetInt("pi"); }
		}
		
		public int scroll
		{
			get{ return output.GetInt("scroll"); }
		}

		public int type
		{
			get{ return output.GetInt("ti"); }
		}
		
		public int entry_type
		{
			get{ return output.GetInt("eti"); }
		}
		
		public string c_tag
		{
			get{ return output.GetUtfString("ts"); }
		}

	}

	/// <summary>
	/// declare object for get clan info with clan tag
	/// </summary>
	public class GetClanInfoMessage : BaseMessageObject
    {
        public string clanTag { get; private set; }
        public string requestId { get; private set; }

        public ISFSObject output { get; private set; }

		/// <summary>
		/// Creates a new parser over the current output on every access. Output stays null until a
		/// matching reply has been stored.
		/// </summary>
		public ClanObjectParser clanObjectParser
		{
			get { return new ClanObjectParser(output); }
		}

        

        public GetClanInfoMessage(string clanTag, string requestId)
        {
            this.clanTag = clanTag;
            this.requestId = requestId;
        }

        protected override string command{ get { return "clan_get_info"; } }


        protected override ISFSObject createMessage()
        {
            // The tag array holds a single tag, yet the reply still comes back as an array, which
            // is why the response handler takes element 0.
            ISFSArray arr = SFSArray.NewInstance ();
			arr.AddUtfString (clanTag);

			// These field keys are the ones ClanObjectParser reads, so a new field has to be added
			// both here and in the parser.
			ISFSArray paramsArr = SFSArray.NewInstance ();
			paramsArr.AddUtfString ("ns");
			paramsArr.AddUtfString ("li");
			paramsArr.AddUtfString ("quota");
			paramsArr.AddUtfString ("ds");
			paramsArr.AddUtfString ("pi");
			paramsArr.AddUtfString ("scroll");
			paramsArr.AddUtfString ("ti");
			paramsArr.AddUtfString ("eti");
			paramsArr.AddUtfString ("ts");

			ISFSObject data = SFSObject.NewInstance ();
			data.PutSFSArray ("clan_tag_arr", arr);
			// The request id is sent so the reply can be matched against the requestId field.
			data.PutUtfString ("request_id", requestId);
			data.PutSFSArray ("params", paramsArr);
            return data;

            

        }

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
   			String responseId = o.GetUtfString("request_id");
			
			// Only a reply carrying this message's own request id is accepted. Any other reply
			// returns false and leaves output untouched.
			if(responseId.Equals(requestId)) 
			{
                output = o.GetSFSArray("arr").GetSFSObject(0);
                return true;
			}

			return false;
		}
	}

	/// <summary>
	/// declare object for call query with clan tag
	/// </summary>
	public class GetClanListInfoMessage : BaseMessageObject
	{
        public string clanTag { get; private set; }
        public string requestId { get; private set; }
        
        public ISFSArray output { get; private set; }

        protected override string command{ get { return "clan_get_info"; } }
        
        
		public GetClanListInfoMessage(string clanTag , string requestId)
		{
			this.clanTag = clanTag;
			this.requestId = requestId;
		}

		protected override ISFSObject createMessage()
		{
			ISFSArray arr = SFSArray.NewInstance ();
			arr.AddUtfString (clanTag);

			ISFSArray paramsArr = SFSArray.NewInstance ();
			paramsArr.AddUtfString ("ns");
			paramsArr.AddUtfString ("li");
			paramsArr.AddUtfString ("quota");
			paramsArr.AddUtfString ("ds");
			paramsArr.AddUtfString ("pi");
			paramsArr.AddUtfString ("scroll");
			paramsArr.AddUtfString ("ti");
			paramsArr.AddUtfString ("eti");
			paramsArr.AddUtfString ("ts");
			// The extra "members" key is the only difference in the request from
			// GetClanInfoMessage.
			paramsArr.AddUtfString ("members");

			ISFSObject data = SFSObject.NewInstance ();
			data.PutSFSArray ("clan_tag_arr", arr);
			data.PutUtfString ("request_id", requestId);
			data.PutSFSArray ("params", paramsArr);

			return data;
		}

		protected override bool onExtensionResponse(string cmd, ISFSObject o)
		{
   			String responseId = o.GetUtfString("request_id");
			
			if(responseId.Equals(requestId)) 
			{
				// The whole reply array is kept here, not reduced to its first object.
				output = o.GetSFSArray("arr");
				return true;
			}

			return false;
		}



	}
}
