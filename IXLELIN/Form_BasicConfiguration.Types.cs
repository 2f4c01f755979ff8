/*
 * Declares the form's nested option types: enums for positioning mode and execution status, and a
 * class holding the ambiguity resolution choices. Constructing that class fills a list of option
 * names and a dictionary that maps string codes to positions in that list.
 */
using System.Windows.Forms;

using IXLELIN;

using WeifenLuo.WinFormsUI.Docking;
using System.Collections.Generic;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace IXLELIN
{
    public partial class Form_BasicConfiguration : DockContent
    {

        public enum PositioningMode
        {
            single, kinematic, movingbaseline, kinematic_movingbase
        }

        public enum ExecuteStatus
        {
            Unknown, Fail, Succeed
        }

        public class BasicConfiguartion_InterfaceValue
        {
            /// <summary>
            /// List order sets each option's index, so the dictionary values below depend on it.
            /// </summary>
            public List<string> AmbiguityResolution = new List<string>();

            public Dictionary<string, int> dic_AmbiguityResolution = new Dictionary<string, int>();
            
            public enum CBI_BasePositionOption
            {
                LLH, RTCM
            }

            public enum Endian
            {
                Little, Big
            }


          

            public BasicConfiguartion_InterfaceValue()
            {
                   
                // The constructor already fills both collections, so a new instance is ready to
                // use.
                CreateAmbiguityResolution();
            }

          
            public void CreateAmbiguityResolution()
            {
                AmbiguityResolution.Add("instantaneous");
                AmbiguityResolution.Add("fix and hold");
                // The code "6" maps to index 0, "instantaneous", and "7" maps to index 1, "fix and
                // hold". Dictionary.Add throws on a key that is already present, so this method
                // can run only once per instance.
                dic_AmbiguityResolution.Add("6", 0);
                dic_AmbiguityResolution.Add("7", 1);


            }

          

        }

       

    }
}
