/*
 * XML form of a lifecycle state transition, serialized under the type name ASR_StateTransition,
 * linking the states before and after by their GUID strings.
 */
using System.Xml.Serialization;
using System.Collections.Generic;

namespace DXPAppServerRegistry.Models
{
    [XmlType(TypeName = "ASR_StateTransition")]
    public class ASR_StateTransitionXML
    {
        private const string cPublicTransitionGUID = "9A2DDB1C-9220-40BF-9CE8-4E8D7DCD65A7";
        private const string cObsoleteTransitionGUID = "81C25A7F-6521-4E96-8541-10CE4D3E1D2F";

        /// <summary>
        /// Groups the two fixed transition GUIDs for membership checks. Being static, this single
        /// list instance is shared by every caller.
        /// </summary>
        public static readonly List<string> AdminTransitions = new List<string>
        {
            cPublicTransitionGUID,
            cObsoleteTransitionGUID
        };

        public string Guid { get; set; }
        public string Hrid { get; set; }
        public string MenuTextFormat { get; set; }
        public string LifecycleStateBeforeGuid { get; set; }
        public string LifecycleStateAfterGuid { get; set; }
        public int TransitionIndex { get; set; }
    }
}
