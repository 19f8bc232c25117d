/*
 * Adds the .NET component at the path given as the first argument to the Visual Studio Toolbox
 * through DTE automation. Main starts Visual Studio by its COM ProgID, replaces any Toolbox tab
 * named "talmeTor" with a fresh one, and adds the component to that tab.
 */
using System;
using EnvDTE;

namespace ToolBoxControl {
class ToolBoxControl
    {
        /// <summary>
        /// DTE is a COM object model, and Main uses it from a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            
            //check argument length
            if (args.Length == 0)
            {
                Console.WriteLine("Please enter the full path of the control you would like to add");
            }
            else
            {
                // An unregistered ProgID gives null, and the program then ends without any
                // message.
                Type t = Type.GetTypeFromProgID("VisualStudio.DTE");
                if (t != null)
                {
                    //Get instance of Visual Studio
                    DTE dte = Activator.CreateInstance(t) as DTE;
                    //Control path
                    String path = args[0];
                    
                    //find the Control Name in the path
                    int pos = path.LastIndexOf("\\");
                    // With no backslash, as for "My.dll", the whole path is kept as the name,
                    // which is only printed.
                    String name = path;
                    if (pos != -1)
                    {
                        // For "C:\bin\My.dll" pos is 6, giving Substring(7, 6) = "My.dll".
                        name = path.Substring(pos + 1, (path.Length - pos - 1));
                    }

                    Console.WriteLine("Component name "+name);

                    //Get ToolBox
                    Window wToolBox = dte.Windows.Item(EnvDTE.Constants.vsWindowKindToolbox);
                    EnvDTE.ToolBox toolBox = (ToolBox)wToolBox.Object;
                    EnvDTE.ToolBoxTabs tabs = toolBox.ToolBoxTabs;
                    
                    //Remove the tab if it already exists
                    foreach (ToolBoxTab Tab in tabs)
                    {
                        // Deleting an earlier tab of this name keeps reruns from stacking
                        // duplicate tabs.
                        if (Tab.Name == "talmeTor")
                        {
                            Tab.Delete();
                        }
                    }

                    Console.WriteLine("add tab ");
                    //Add and select the tab
                    ToolBoxTab tab = tabs.Add("talmeTor");
                    tab.Activate();

                    Console.WriteLine("add component");
                    dte.ExecuteCommand("View.PropertiesWindow","");
                    tab.ToolBoxItems.Item(1).Select();
                    //Add the control
                    tab.ToolBoxItems.Add("DotNET Component", path, EnvDTE.vsToolBoxItemFormat.vsToolBoxItemFormatDotNETComponent);
                }
            }
        }
    }
}
