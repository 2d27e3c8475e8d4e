/*
 * Wraps a server training camp record with its owner, land id and per-stage values, and sums the
 * last digit of every stage value into a challenge point total. SFSTrainingCampUtils indexes a
 * container of such records by land id.
 */
using System.Collections.Generic;
using Sfs2X.Entities.Data;

namespace TorlaLia
{
    public class SFSTrainingCamp
    {
        #region Properties

        public ISFSObject trainingCamp { get; private set; }
        public string playerTag { get { return trainingCamp.GetUtfString(Params.playerTag); } }
        public int landId { get { return trainingCamp.GetInt(Params.landId); } }
        public ISFSObject stage { get { return trainingCamp.GetSFSObject(Params.stage); } }

        private Dictionary<int, int> _stageDictionary;
        /// <summary>
        /// Parsed from the stage object on first access and then cached; int.Parse throws on a
        /// non-numeric key.
        /// </summary>
        public Dictionary<int, int> stageDictionary
        {
            get
            {
                if (_stageDictionary == null)
                {
                    _stageDictionary = new Dictionary<int, int>();
                    var keyArray = stage.GetKeys();
                    foreach (var keyStr in keyArray)
                    {
                        _stageDictionary.Add(int.Parse(keyStr), stage.GetInt(keyStr));
                    }
                }
                return _stageDictionary;
            }
        }

        /// <summary>
        /// Adds each value modulo 10, so values 23 and 15 give 3 + 5 = 8, and an empty stage map
        /// gives 0. The total is recomputed on every read.
        /// </summary>
        public int challengePoint
        {
            get
            {
                int result = 0;
                int tmp = 0;
                foreach (var region in stageDictionary.Keys)
                {
                    tmp = stageDictionary[region]%10;
                    result += tmp;
                }
                return result;
            }
        }

        #endregion

        public class Params
        {
            public const string playerTag = "u";
            public const string landId = "i";
            public const string stage = "stageo";
        }

        public SFSTrainingCamp(ISFSObject trainingCamp)
        {
            this.trainingCamp = trainingCamp;
        }
    }

    public class SFSTrainingCampUtils
    {
        /// <summary>
        /// Keyed by each record's land id; a duplicate id makes Add throw.
        /// </summary>
        public static Dictionary<int, SFSTrainingCamp> toDictionary(ISFSObject traningCamp)
        {
            var result = new Dictionary<int, SFSTrainingCamp>();
            var keyArray = traningCamp.GetKeys();
            foreach (var keyStr in keyArray)
            {
                SFSTrainingCamp sfsCamp = new SFSTrainingCamp(traningCamp.GetSFSObject(keyStr));
                result.Add(sfsCamp.landId, sfsCamp);
            }
            return result;
        }
    }
}
