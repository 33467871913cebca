/*
 * Pairs a node key string with its own ItemInfo holding an item's timestamp, topic, info type and
 * item type.
 */
using System;


namespace SeldeTia.SharedTypes
{
	public class ItemTreeNodeInfo
	{
        // an indirect link to the tree node in the gui, so the tree node itself is not altered
        private string _NodeKey = null;
        private ItemInfo _ItemInfo = new ItemInfo();

        /// <summary>
        /// Copies only four fields, so creation and modification dates and DocID keep their
        /// defaults. String.Copy throws when Topic or InfoType is null.
        /// </summary>
        public ItemTreeNodeInfo(ItemInfo iinfo)
        {
            _ItemInfo.DateTimeStamp = iinfo.DateTimeStamp;
            _ItemInfo.Topic = String.Copy(iinfo.Topic);
            _ItemInfo.InfoType = String.Copy(iinfo.InfoType);
            _ItemInfo.ItemType = iinfo.ItemType;
        }

        /// <summary>
        /// Hands out and stores copies of the string, and null passes through in both directions.
        /// </summary>
        public string NodeKey
        {
            get
            {
                if (_NodeKey == null) return null;
                else return String.Copy(_NodeKey);
            }
            set
            {
                if (value == null)
                {
                    _NodeKey = null;
                }
                else
                {
                    _NodeKey = String.Copy(value);
                }
                
            }
        }

        /// <summary>
        /// Unlike the constructor, returns and stores the ItemInfo reference itself, so callers
        /// share it.
        /// </summary>
        public ItemInfo ItemInfo
        {
            get
            {
                return _ItemInfo;
                               
            }
            set
            {
                _ItemInfo = value;
            }

        }
                    
    }

  
}
