using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;
using Genius.TCP;
using System.Linq;
using System.Text.RegularExpressions;
using System.Globalization;
using System.Text;

namespace Genius
{
    /// <summary>
    /// Holds one project in memory. Every path is built by appending the project name straight onto
    /// projectDir, so projectDir must already end with a directory separator. Screens, cameras and
    /// interfaces each live in their own folder under the project and are rebuilt from those
    /// folders on load.
    /// </summary>
    public class ClassProject
    {
        /// @brief Holds information about the ScreenData
        public class ScreenData
        {
            public string annotationPath;
            public string screenName;
            public List<ROI> rois;
            public Bitmap screenImage;
            public int trainsetIndex;
            public string imageName;

            /// @brief Constructor
            public ScreenData(string name, string path, int trainsetIndex, string imgPath)
            {
                this.screenName = name;
                this.annotationPath = path;
                this.rois = new List<ROI>();                

                if (imgPath != null && imgPath != "")
                {
                    using (FileStream fs = new FileStream(imgPath, FileMode.Open, FileAccess.Read))
                    {
                        Bitmap tempImage = new Bitmap(fs);
                        // GDI+ keeps reading from the stream a Bitmap was built from. The clone
                        // gives the screen its own copy, so the stream can close and the file
                        // stays unlocked. An empty or null imgPath leaves screenImage null.
                        this.screenImage = (Bitmap)tempImage.Clone();
                        tempImage.Dispose();
                    }
                }
                   

                this.trainsetIndex = trainsetIndex;
            }

            /// @brief Constructor
            public ScreenData() { }
        }

        /// @brief Holds information about the ROIs
        public class ROI
        {
            public string roiName;
            public string parentViewport;
            public bool isViewport;
            public int roiID;
            public int viewPortWidth;
            public int viewPortHeight;
            public string classID;
            public string className;
            public PointF[] points;
            public int rndID;

            /// @brief Constructor
            public ROI()
            {
            }
        }
        /// @brief Holds information about the Camera interface
        public class CameraDevice
        {
            public string deviceType; //Type of the camera device e.g.: IDS, Baumer, Balser, UVC, etc...
            public string device; //The device of the camera
            public string deviceName; //The name of the camera object
            public List<ClassTCPStructureJSON_TF_DevicesParameter> cameraParamsStartTCP;
            public List<ClassTCPStructureJSON_TF_DevicesParameter> cameraParamsTCP;

            /// @brief Constructor
            public CameraDevice() { }
        }
        /// @brief Holds information about the outputinterface
        public class Interface
        {
            public string outputType; //Current output interface type e.g.: Modbus, OPC UA, Serial, etc...
            public string deviceName; //Name of the output interface
            public List<InterfaceParameter> parameters;

            /// @brief Constructor
            public Interface()
            {
            }
        }
        /// @brief Interface parameter
        public class InterfaceParameter
        {
            public string name; //Name of the parameter
            public string type; // Type of the parameter (always string)
            public string value; // Value of the parameter

            /// @brief Constructor
            public InterfaceParameter()
            {
            }
        }

        public string projectDir; //Holds the complete project folder directory
        public string projectName; //Holds the name of the project
        public List<ScreenData> screens; //Holds all of the screens
        public List<CameraDevice> cameras; //Holds the cameras
        public List<Interface> interfaces; //Holds the interfaces

        public int roiCount;
        public string initScript { get; set; }
        public string triggerScript { get; set; }
        public string destroyScript { get; set; }
        public string eventScript { get; set; }

        /// @brief Makes sure that the class is only used when it has the necessary data available
        public ClassProject(string projectPath)
        {
            // Only the directory is set here. The lists stay null until loadProject or a create
            // method sets them up.
            this.projectDir = projectPath;
        }

        /// @brief This method creates the project folder structure.
        public void createProjectDirectorys(string ProjectName)
        {
            //Makes sure all the necessary directorys are there
            Directory.CreateDirectory(this.projectDir + ProjectName + "/interfaces/camera"); //Create the camera directory
            Directory.CreateDirectory(this.projectDir + ProjectName + "/interfaces/interface"); //Create the interface director
            Directory.CreateDirectory(this.projectDir + ProjectName + "/screens/"); //Create the screens directory
            Directory.CreateDirectory(this.projectDir + ProjectName + "/scripts/"); //Create the scripts directory
            Directory.CreateDirectory(this.projectDir + ProjectName + "/licence/"); //Create the licence directory
            Directory.CreateDirectory(this.projectDir + ProjectName + "/files/"); //Create the files directory
            Directory.CreateDirectory(this.projectDir + ProjectName + "/Annotation/data"); //Create the data directory
            Directory.CreateDirectory(this.projectDir + ProjectName + "/Annotation/images"); //Create the images directory
        }

        /// @brief This method saves the set project data to XML files.
        public void saveProject()
        {
            if (this == null)
                return;

            createProjectDirectorys(this.projectName);

            createScreenXML();
            createCameraXML();
            createInterfaceXML();
            createProjectXML();

            this.saveScripts();
        }

        /// @brief This method loads an existing project with its settings.
        /// @param ProjectName The name of the project to load.
        public bool loadProject(string ProjectName)
        {
            if (ProjectName != "" && ProjectName != null)
            {
                // The load methods call Clear on these lists, so they must exist before
                // loadExistingXMLs runs.
                if (this.interfaces == null)
                    this.interfaces = new List<Interface>();

                if (this.cameras == null)
                    this.cameras = new List<CameraDevice>();

                if (this.screens == null)
                    this.screens = new List<ScreenData>();

                // Creating the folder tree first means a new or partial project loads as empty
                // instead of failing in Directory.GetDirectories.
                this.createProjectDirectorys(ProjectName);

                this.projectName = ProjectName;

                // Screens, cameras and interfaces load in that order. The first failure stops the
                // rest and leaves the later lists empty.
                if (loadExistingXMLs())
                    return true;
                else
                    return false;
            }
            else
            {
                Console.WriteLine("ClassProject::loadProject: Could not load project");
                return false;
            }
        }

        /// @brief Removes the reference from the project class to the current project, for example if another project is about to be opened.
        public bool closeProject()
        {
            // After this, projectDir is null, so a new project path must be set before saveProject
            // or loadProject is used again. Calling Clear here needs all three lists to exist.
            if (this != null)
            {
                this.cameras.Clear();
                this.cameras = null;
                this.interfaces.Clear();
                this.interfaces = null;
                this.screens.Clear();
                this.screens = null;

                this.roiCount = 0;
                this.projectDir = null;
                this.projectName = null;

                //Projectclass now has no references to any project data anymore
                return true;
            }
            else
            {
                return false;
            }
        }

        /// @brief Gets the path to the script file
        public string getScriptPath()
        {
            // This is the combined file written by createMainScript.
            return this.projectDir + this.projectName + "/scripts/opdra_main.osf";
        }

        /// @brief This overloaded method is used to load existing projects.
        private bool loadExistingXMLs()
        {
            if (this.loadScreens() && this.loadCameras() && this.loadInterfaces())
                return true;
            else
                return false;
        }

        /// @brief Creates the main project .XML
        public void createProjectXML()
        {
            using (XmlWriter writer = XmlWriter.Create(this.projectDir + this.projectName + "/Genius_Content.xml"))
            {
                writer.WriteStartElement("root");
                writer.WriteStartElement("general_data");

                //Write general screen data
                if (this.screens != null && this.screens.Count > 0)
                {
                    writer.WriteElementString("screen_count", this.screens.Count.ToString());
                }
                else
                {
                    writer.WriteElementString("screen_count", "0");
                }

                //write general interface data
                if (this.interfaces != null && this.interfaces.Count > 0)
                {
                    writer.WriteElementString("io_count", this.interfaces.Count.ToString());
                }
                else
                {
                    writer.WriteElementString("io_count", "0");
                }

                //Write general camera data
                if (this.cameras != null && this.cameras.Count > 0)
                {
                    writer.WriteElementString("cameras_count", this.cameras.Count.ToString());
                }
                else
                {
                    writer.WriteElementString("cameras_count", "0");
                }
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.Flush();
            }
        }

        /// @brief This method checks if there are any screens created.
        /// If this is the case the GUI will be enabled.
        public bool getScreenDone()
        {
            // screens must have been created by loadProject or createScreen, or Count throws.
            if (this.screens.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// @brief This method makes sure that there was at least one interface and one camera interface created.
        public bool getInterfacesDone()
        {
            // Both an interface and a camera are required. Either list being null throws.
            if (this.interfaces.Count > 0 && this.cameras.Count > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// @brief Creates a new screen, copies all necessary image files and sets the correct parameters.
        /// @param screenName The name of the newly created screen.
        /// @param annotationPath The path to the screen annotation file.
        /// @param screenImageName The name of the image belonging to the screen.
        public ScreenData createScreen(string screenName, string annotationPath, string screenImageName, bool addToProject)
        {
            //Create fc function directory
            Directory.CreateDirectory(this.projectDir + this.projectName + "/screens/" + screenName);

            // The parameterless ScreenData constructor leaves rois null, so it is assigned further
            // down, before any mark is read.
            ScreenData newScreen = new ScreenData();
            newScreen.screenName = screenName;
            newScreen.annotationPath = annotationPath;
            newScreen.imageName = screenImageName;

            //Make sure that all old files are deleted before copying the image first so that only one image is on the screens directory
            string[] files = Directory.GetFiles(this.projectDir + this.projectName + "/screens/" + screenName); //Add the data information
            List<string> deleteFiles = new List<string>(); //Stores all the image files from the previous screen

            //Deleting files from screens directory
            for (int i = 0; i < files.Length; i++)
            {
                // Only these image extensions are removed. Genius_roi.xml and any other files in
                // the screen folder are kept.
                if (files[i].EndsWith(".jpg") || files[i].EndsWith(".jpeg") || files[i].EndsWith(".bmp") || files[i].EndsWith(".png"))
                {
                    deleteFiles.Add(files[i]);
                }
            }

            for (int i = 0; i < deleteFiles.Count; i++)
            {
                File.Delete(deleteFiles[i]);
            }

            //Copy first the image with the _preview ending
            using (var fileStream = new FileStream(this.projectDir + this.projectName + "/Annotation/data/gen/" + screenImageName + ".jpg",
                FileMode.Open, FileAccess.Read))
            {
                File.Copy(this.projectDir + this.projectName + "/Annotation/data/gen/" + screenImageName + ".jpg", this.projectDir + this.projectName + "/screens/" +
                    screenName + "/" + screenImageName + ".jpg");
            }
            

            //Copy the image without the preview ending
            using (var fileStream = new FileStream(this.projectDir + this.projectName + "/Annotation/data/gen/" + screenImageName.Substring(0, screenImageName.Length - 8) + ".jpg",
               FileMode.Open, FileAccess.Read))
            {
                File.Copy(this.projectDir + this.projectName + "/Annotation/data/gen/" + screenImageName.Substring(0, screenImageName.Length - 8) + ".jpg", this.projectDir + this.projectName + "/screens/" + screenName + "/" +
                    screenImageName.Substring(0, screenImageName.Length - 8) + ".jpg");
            }            

            //Load the image into the data container
            using (FileStream fs = new FileStream(this.projectDir + this.projectName + "/screens/" + screenName + "/" + screenImageName + ".jpg", FileMode.Open, FileAccess.Read))
            {
                Bitmap tempImage = new Bitmap(fs);
                newScreen.screenImage = (Bitmap)tempImage.Clone();
                tempImage.Dispose();
            }

            //Create the roi's out of the XML
            newScreen.rois = new List<ROI>();


            XmlDocument documentHandle = new XmlDocument();

            // The annotation XML must hold a TrainSetIdx element, a MarkCount element and one
            // element per mark, named Mark0 to Mark(MarkCount-1). A missing element or an
            // unparsable number throws out of createScreen.
            documentHandle.Load(this.projectDir + this.projectName + "/Annotation/data/gen/" + screenImageName.Substring(0, screenImageName.Length - 8) + ".xml");
            // roiCount restarts at 0 for every created screen. roiID is therefore the mark's index
            // within its own screen, not a project-wide number.
            this.roiCount = 0;

            XmlNodeList markCount = documentHandle.GetElementsByTagName("MarkCount");
            // TrainSetIdx is written back unchanged as the screen's trainsetIndex.
            newScreen.trainsetIndex = Int32.Parse(documentHandle.GetElementsByTagName("TrainSetIdx").Item(0).InnerText);

            // MarkCount decides how many Mark elements are read. A value larger than the number of
            // marks present throws when a mark is missing.
            int markCountInt = Int32.Parse(markCount.Item(0).InnerText);

            for (int i = 0; i < markCountInt; i++)
            {
                XmlNodeList markHandle = documentHandle.GetElementsByTagName("Mark" + i.ToString());

                ROI newroi = new ROI();
                // The fixed ROI fields below are set again for every child node. Their final
                // values do not depend on the child order, but ClassName must come before the name
                // check runs for that mark.
                foreach (XmlNode node in markHandle.Item(0).ChildNodes)
                {
                    if (node.Name == "ClassId")
                        newroi.classID = node.InnerText;
                    
                    if (node.Name == "ClassName")
                    {
                        newroi.className = node.InnerText;

                        //Check if the classname contains a special character

                        string temp = "";

                        if (newroi.className != null && newroi.className != "")
                        {

                            temp = newroi.className;
                            // The class name is cleaned before it becomes a ROI name, because the
                            // name is later placed inside Lua strings and Lua identifiers. Double
                            // quotes and all whitespace are removed, "(" becomes "_" and ")" is
                            // dropped. For example, "Screw head (2)" becomes "Screwhead_2".
                            temp = Regex.Replace(temp, "\"", "");
                            temp = Regex.Replace(temp, @"\s", "");
                            temp = Regex.Replace(temp, @"\(", "_");
                            temp = Regex.Replace(temp, @"\)", "");
                        }


                        // An empty cleaned name leaves roiName null. createScreenXML later calls
                        // roiName.ToString(), so a mark without a usable class name cannot be
                        // saved.
                        if (temp != "")
                            newroi.roiName = checkClassName(temp, newScreen);

                        // The same cleaning is applied again after checkClassName, because the
                        // name it returns may differ from temp.
                        if (newroi.roiName != null)
                        {
                            newroi.roiName = Regex.Replace(newroi.roiName, "\"", "");
                            newroi.roiName = Regex.Replace(newroi.roiName, @"\s", "");
                            newroi.roiName = Regex.Replace(newroi.roiName, @"\(", "_");
                            newroi.roiName = Regex.Replace(newroi.roiName, @"\)", "");
                        }
                            
                    }

                    if (node.Name == "Points")
                    {
                        // Points holds eight numbers separated by spaces: x and y for each of the
                        // four corners, in order. Fewer than eight entries throw
                        // IndexOutOfRangeException.
                        string[] points = node.InnerText.Trim().Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        
                        //Make sure that there are no leading or trailing spaces
                        for (int j = 0; j < points.Length; j++)
                        {
                            points[j] = points[j].Trim();
                        }

                        // A fixed culture is used so the annotation's decimal separator is read
                        // the same way on every machine, whatever the user's regional settings.
                        CultureInfo culture = CultureInfo.InvariantCulture;

                        newroi.points = new PointF[4];
                        newroi.points[0] = new PointF(float.Parse(points[0], NumberStyles.Any, culture), float.Parse(points[1], NumberStyles.Any, culture));
                        newroi.points[1] = new PointF(float.Parse(points[2], NumberStyles.Any, culture), float.Parse(points[3], NumberStyles.Any, culture));
                        newroi.points[2] = new PointF(float.Parse(points[4], NumberStyles.Any, culture), float.Parse(points[5], NumberStyles.Any, culture));
                        newroi.points[3] = new PointF(float.Parse(points[6], NumberStyles.Any, culture), float.Parse(points[7], NumberStyles.Any, culture));
                        // Pixel coordinates become fractions of the image size. For example, x=320
                        // on a 640-pixel-wide image gives 0.5, and y=120 on a 480-pixel-high image
                        // gives 0.25. This needs screenImage to be loaded, which the earlier step
                        // does.
                        newroi.points = convertCordsToRelative(newroi.points, newScreen.screenImage.Width, newScreen.screenImage.Height);
                        
                    }

                    // rndID is the key that updateScreenInformation, the setters and the generated
                    // Lua use to identify a ROI across reloads.
                    if (node.Name == "RndID")    
                        newroi.rndID = Int32.Parse(node.InnerText);
                        


                    newroi.roiID = this.roiCount;
                    newroi.isViewport = false;
                    // -1 for the viewport size and "None" for the parent mark a ROI that is not a
                    // viewport and has no parent. The init script relies on the exact text "None".
                    newroi.viewPortWidth = -1;
                    newroi.viewPortHeight = -1;
                    newroi.parentViewport = "None";
                }

                this.roiCount++;

                // Every mark becomes a ROI, even one without ClassName or Points.
                newScreen.rois.Add(newroi);
            }


            // With addToProject false, the screen is built and its files are copied, but it is not
            // added to screens. updateScreenInformation uses this to get a comparison copy.
            if (addToProject)
            {               
                // The list may still be null when no project has been loaded.
                if (this.screens == null)
                {
                    this.screens = new List<ScreenData>();
                }

                this.screens.Add(newScreen);
            }
          
            return newScreen;
        }

        /// @brief This method makes sure that all class names are unique inside it's screen
        private string checkClassName(string name, ScreenData newScreen)
        {
            for(int i = 0; i < newScreen.rois.Count; i++)
            {
                if (name == newScreen.rois[i].roiName)
                {
                    //Check if it contains a number
                    if (name.Contains('_'))
                    {
                        //Extract the number
                        int startIndex = name.IndexOf('_');
                        // Int32.Parse throws if the character after the first underscore is not a
                        // digit. For example, a clash on "Top_Left" throws here.
                        int temp = Int32.Parse(name[startIndex + 1].ToString());

                        temp++;

                        //Cut away the old ascii value
                        name = name.Substring(0, name.Length - 1);
                        name += temp.ToString();

                        name = checkClassName(name, newScreen);
                    }
                    else
                    {
                        name += "_1";
                        name = checkClassName(name, newScreen);
                    }
                }
            }
            return name;
        }

        /// @brief Holds all the information needed for the screens of the project.
        private void createScreenXML()
        {
            if (this.projectName != "" && this.projectName != null && this.screens != null && this.screens.Count > 0)
            {
                for (int j = 0; j < this.screens.Count; j++)
                {
                    Directory.CreateDirectory(this.projectDir + this.projectName + "/screens/" + this.screens[j].screenName); //Create functional Directory

                    //Create the actual .xml file that holds all the screen data
                    using (XmlWriter writer = XmlWriter.Create(this.projectDir + this.projectName + "/screens/" + this.screens[j].screenName + "/Genius_roi.xml"))
                    {
                        writer.WriteStartElement("root"); //Start the root element
                        writer.WriteStartElement("roi"); //Start of roi element

                        //Store general data of the recipe
                        writer.WriteElementString("Name", this.screens[j].screenName);
                        writer.WriteElementString("AnnotationPath", this.screens[j].annotationPath);
                        writer.WriteElementString("TrainSetIdx", this.screens[j].trainsetIndex.ToString());

                        //Store all the marks
                        writer.WriteStartElement("marks");
                        // The child order of each Mark element is fixed. loadScreens reads the
                        // children by position: 0 ClassName, 1 ClassID, 2 ROIID, 3 Points, 4
                        // isViewport, 5 ViewportHeight, 6 ViewportWidth, 7 ParentViewPort, 8
                        // RndID, 9 ROIName. Adding, removing or reordering elements here breaks
                        // loading.
                        for (int i = 0; i < this.screens[j].rois.Count; i++)
                        {
                            writer.WriteStartElement("Mark" + i.ToString()); //Starts a mark element

                            writer.WriteElementString("ClassName", this.screens[j].rois[i].className);
                            writer.WriteElementString("ClassID", this.screens[j].rois[i].classID);
                            writer.WriteElementString("ROIID", this.screens[j].rois[i].roiID.ToString());
                            string points = "";

                            if (this.screens[j].rois[i].points != null && this.screens[j].rois[i].points.Length > 0)
                            {
                                for (int f = 0; f < this.screens[j].rois[i].points.Length; f++)
                                {
                                    // Each corner is written as "{X=0.5 Y=0.25}", and the four
                                    // corners are joined with no separator. The float-to-string
                                    // conversion uses the current culture.
                                    points += "{X=" + this.screens[j].rois[i].points[f].X + " Y=" + this.screens[j].rois[i].points[f].Y + "}";
                                }

                                // A comma decimal separator from the current culture is turned
                                // into a period, so the text parses with the fixed culture on
                                // load. For example, "{X=0,5 Y=0,25}" becomes "{X=0.5 Y=0.25}".
                                points = points.Replace(',', '.');
                            }

                            writer.WriteElementString("Points",
                                 points);
                            writer.WriteElementString("isViewport", this.screens[j].rois[i].isViewport.ToString());
                            writer.WriteElementString("ViewportHeight", this.screens[j].rois[i].viewPortHeight.ToString());
                            writer.WriteElementString("ViewportWidth", this.screens[j].rois[i].viewPortWidth.ToString());
                            writer.WriteElementString("ParentViewPort", this.screens[j].rois[i].parentViewport.ToString());
                            writer.WriteElementString("RndID", this.screens[j].rois[i].rndID.ToString());
                            // roiName must be non-null here, or the ToString call throws and the
                            // rest of this file is left unwritten.
                            writer.WriteElementString("ROIName", this.screens[j].rois[i].roiName.ToString());
                            writer.WriteEndElement();
                        }

                        writer.WriteEndElement(); //Close the marks element

                        writer.WriteEndElement(); //Close the roi element
                        writer.WriteEndElement(); //End the root element

                        writer.Flush();
                    }
                }
            }
        }

        /// @brief Loads the information of all the screens available.
        private bool loadScreens()
        {
            this.screens.Clear();

            string[] dirs = Directory.GetDirectories(this.projectDir + this.projectName + "/screens");

            //Get each directory of each screen
            for (int i = 0; i < dirs.Length; i++)
            {
                try
                {
                    XmlDocument documentHandle = new XmlDocument();
                    ScreenData newScreen = new ScreenData();

                    //Open the .xml file
                    documentHandle.Load(dirs[i] + "/Genius_roi.xml");

                    newScreen.screenName = documentHandle.GetElementsByTagName("Name").Item(0).InnerText;
                    newScreen.annotationPath = documentHandle.GetElementsByTagName("AnnotationPath").Item(0).InnerText;

                    // The folder is found again by the name stored in the XML, not by dirs[i]. A
                    // folder whose name differs from its stored Name reads images from another
                    // path.
                    string[] files = Directory.GetFiles(projectDir + projectName + "/screens/" + newScreen.screenName);

                    //Make sure that there are no files being pulled that can't be read by Aperios
                    List<string> temp = new List<string>();

                    for (int j = 0; j < files.Length; j++)
                    {
                        // Any file whose path contains ".jpg" counts. createScreen places two per
                        // screen: the preview image and the plain image.
                        if (files[j].Contains(".jpg"))
                        {
                            temp.Add(files[j]);
                        }
                    }

                    // Sorted as on Windows, so temp[1] is the _preview image that createScreen loads.
                    temp.Sort(StringComparer.Ordinal);

                    //Load the image
                    using (FileStream fs = new FileStream(temp[1], FileMode.Open, FileAccess.Read))
                    {
                        Bitmap tempImage = new Bitmap(fs);
                        newScreen.screenImage = (Bitmap)tempImage.Clone();
                        tempImage.Dispose();
                    }

                    //Create each ROI out of the existing information
                    newScreen.rois = new List<ROI>();

                    //Get the number of available marks
                    int markCount = documentHandle.GetElementsByTagName("marks").Item(0).ChildNodes.Count;

                    //Create ROI classes out of each mark
                    for (int j = 0; j < markCount; j++)
                    {
                        ROI newroi = new ROI();
                        //Fill information inside each ROI
                        newroi.className = documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(0).InnerText;
                        newroi.classID = documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(1).InnerText;
                        newroi.roiID = Int32.Parse(documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(2).InnerText);
                        newroi.isViewport = bool.Parse(documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(4).InnerText);
                        newroi.viewPortHeight = Int32.Parse(documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(5).InnerText);
                        newroi.viewPortWidth = Int32.Parse(documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(6).InnerText);
                        // ParentViewPort holds a ROI name, not an id. It is resolved to an rndID
                        // only when the init script is generated.
                        newroi.parentViewport = documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(7).InnerText;
                        newroi.rndID = Int32.Parse(documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(8).InnerText);
                        newroi.roiName = documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(9).InnerText;

                        //Parse the points string
                        string[] points = documentHandle.GetElementsByTagName("Mark" + j.ToString()).Item(0).ChildNodes.Item(3).InnerText.Trim().Split("{}XY= ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                        //Make sure that there are no leading or trailing spaces
                        for (int k = 0; k < points.Length; k++)
                        {
                            // Substring(0, Length) returns the same text, so only the Trim that
                            // follows changes anything.
                            points[k] = points[k].Substring(0, points[k].Length);
                            points[k] = points[k].Trim();
                        }

                        CultureInfo culture = CultureInfo.InvariantCulture;

                        // The points are already stored as relative values, so no conversion to
                        // relative coordinates is needed here.
                        newroi.points = new PointF[4];
                        newroi.points[0] = new PointF(float.Parse(points[0], NumberStyles.Any, culture), float.Parse(points[1], NumberStyles.Any, culture));
                        newroi.points[1] = new PointF(float.Parse(points[2], NumberStyles.Any, culture), float.Parse(points[3], NumberStyles.Any, culture));
                        newroi.points[2] = new PointF(float.Parse(points[4], NumberStyles.Any, culture), float.Parse(points[5], NumberStyles.Any, culture));
                        newroi.points[3] = new PointF(float.Parse(points[6], NumberStyles.Any, culture), float.Parse(points[7], NumberStyles.Any, culture));

                        newScreen.rois.Add(newroi);
                    }

                    this.screens.Add(newScreen);
                }
                catch (Exception ex)
                {
                    // Any missing file, missing element or parse error makes the whole project
                    // load report failure.
                    return false;
                }
            }
            return true;
        }

        /// @brief Checks if a given screen name is not already taken otherwise returns false
        /// @param name The name to check for redundances.
        public bool isScreenNameValid(string name)
        {
            // Names are compared exactly, including case.
            for (int i = 0; i < this.screens.Count; i++)
            {
                if (this.screens[i].screenName == name)
                {
                    return false;
                }
            }

            return true;
        }

        /// @brief Removes a screen from the screen list and it's folder.
        /// @param screenName The name of the screen to remove.
        public void removeScreen(string screenName)
        {
            // Removes every screen with this name, deleting its folder recursively. An index is
            // skipped after each RemoveAt, which matters only if two entries share the name.
            for (int i = 0; i < this.screens.Count; i++)
            {
                if (this.screens[i].screenName == screenName)
                {
                    //Delete the directory
                    Directory.Delete(this.projectDir + this.projectName + "/screens/" + screenName, true);

                    // The ROIs and the image go with the removed entry, and the folder is already
                    // deleted at this point.
                    this.screens.RemoveAt(i);
                }
            }
        }

        /// @brief Updates the information of a screen
        /// @param screenToUpdate The screenData that needs to updated.
        /// @param screenName The new name of the screen.
        /// @param annotationPath The new annotation path of the screen.
        /// @param screenImageName the new image name of the screen.        
        public void updateScreenInformation(ScreenData screenToUpdate, string screenName, string annotationPath, string screenImageName = null)
        {
            //create a temporary screendata for comparision
            ScreenData newData;

            string oldName = screenToUpdate.screenName;

            // Without a new image name, the stored imageName is used. It is set only by
            // createScreen, not by loadScreens, so a loaded screen needs an explicit name here.
            if (screenImageName == null)
                newData = createScreen(screenName, annotationPath, screenToUpdate.imageName, false);
            else
                newData = createScreen(screenName, annotationPath, screenImageName, false);

            if (newData == null)
                return;

            // Only the name, annotation path and train-set index are taken over. screenImage and
            // imageName of screenToUpdate are left unchanged.
            screenToUpdate.screenName = newData.screenName;
            screenToUpdate.annotationPath = newData.annotationPath;
            screenToUpdate.trainsetIndex = newData.trainsetIndex;

            //Compare and update the ROI information
            bool match = false;
            List<int> deleteRoi = new List<int>();

            for (int i = 0; i < screenToUpdate.rois.Count; i++)
            {
                match = false;
                for (int j = 0; j < newData.rois.Count; j++)
                {
                    // rndID is the identity used for matching. Two ROIs with the same rndID would
                    // both take the points of the last match.
                    if (screenToUpdate.rois[i].rndID == newData.rois[j].rndID)
                    {
                        //nothing to update here except the slight change in cordinates
                        screenToUpdate.rois[i].points = newData.rois[j].points;

                        //We found a match so we can skip this
                        match = true;
                    }
                }

                //we found no old ROI related to the new one, meaning we need to delete it
                if (!match)
                {
                    //Check if this roi is a Viewport
                    if (screenToUpdate.rois[i].isViewport)
                    {
                        //Go through all the other ROIS and check which ROI has this roi Named as its parent
                        for (int j = 0; j < screenToUpdate.rois.Count; j++)
                        {
                            if (screenToUpdate.rois[j].parentViewport == screenToUpdate.rois[i].roiName)
                            {
                                screenToUpdate.rois[j].parentViewport = "None";
                            }
                        }
                        // Viewport and plain ROIs are both marked for removal by rndID.
                        deleteRoi.Add(screenToUpdate.rois[i].rndID);
                    }
                    else
                        deleteRoi.Add(screenToUpdate.rois[i].rndID);
                }
            }

            //delete the ROI
            for (int i = 0; i < deleteRoi.Count; i++)
            {
                // Each collected rndID removes only the first ROI carrying it. Removal happens
                // after the comparison loop so the indexes in that loop stay valid.
                for (int j = 0; j < screenToUpdate.rois.Count; j++)
                {
                    if (deleteRoi[i] == screenToUpdate.rois[j].rndID)
                    {
                        screenToUpdate.rois.RemoveAt(j);
                        break;
                    }
                }
            }

            //check for new roi which aren't in the list yet
            bool insertROI = true;
            // ROIs new in the annotation are added as they are: not viewports, with parent "None"
            // and the name given by checkClassName.
            for (int i = 0; i < newData.rois.Count; i++)
            {
                insertROI = true;
                for (int j = 0; j < screenToUpdate.rois.Count; j++)
                {
                    if (newData.rois[i].rndID == screenToUpdate.rois[j].rndID)
                    {
                        //found one no insert is needed
                        insertROI = false;
                    }

                }

                if (insertROI)
                    screenToUpdate.rois.Add(newData.rois[i]);
            }

            //Delete the old screen folder
            if (oldName != screenToUpdate.screenName)
            {
                Directory.Delete(this.projectDir + this.projectName + "/screens/" + oldName, true);
            }
        }

        /// @brief Converts a set of cordinates from pixel values to relative values.
        /// @param absCords The cords to convert.
        private PointF[] convertCordsToRelative(PointF[] absCords, int width, int height)
        {
            PointF[] relCords = new PointF[absCords.Length];

            //Convert each point
            for (int i = 0; i < relCords.Length; i++)
            {
                relCords[i] = new PointF(absCords[i].X / width, absCords[i].Y / height);
            }


            return relCords;
        }

        /// @brief Sets if a ROI is a view port or not.
        public bool setViewport(int rndID, bool isViewport)
        {
            for (int i = 0; i < this.screens.Count; i++)
            {
                for (int j = 0; j < this.screens[i].rois.Count; j++)
                {
                    if (this.screens[i].rois[j].rndID == rndID)
                    {
                        // ROI is a class, so temp is the same object. Writing it back into the
                        // list does not change anything.
                        ROI temp = this.screens[i].rois[j];

                        temp.isViewport = isViewport;
                        this.screens[i].rois[j] = temp;
                        return true;
                    }
                }
            }
            return false;
        }

        /// @brief Sets the name of a ROI
        public bool setROIName(int rndID, string ROIName)
        {
            for (int i = 0; i < this.screens.Count; i++)
            {
                for (int j = 0; j < this.screens[i].rois.Count; j++)
                {
                    if (this.screens[i].rois[j].rndID == rndID)
                    {
                        // The name is cleaned as in createScreen, because it is placed inside Lua
                        // strings and Lua identifiers. It is not checked for uniqueness here.
                        ROIName = Regex.Replace(ROIName, "\"", "");
                        ROIName = Regex.Replace(ROIName, @"\s", "");
                        ROIName = Regex.Replace(ROIName, @"\(", "_");
                        ROIName = Regex.Replace(ROIName, @"\)", "");
                        this.screens[i].rois[j].roiName = ROIName;
                        return true;
                    }
                }
            }
            return false;
        }

        /// @brief Sets the parent viewport of a ROI
        public bool setParentVP(int rndID, string parentVP)
        {
            for (int i = 0; i < this.screens.Count; i++)
            {
                for (int j = 0; j < this.screens[i].rois.Count; j++)
                {
                    if (this.screens[i].rois[j].rndID == rndID)
                    {
                        ROI temp = this.screens[i].rois[j];

                        temp.parentViewport = parentVP;
                        this.screens[i].rois[j] = temp;
                        return true;
                    }
                }
            }
            return false;
        }

        /// @brief Returns the parent VP (viewport) of a ROI.
        public string getParentViewportName(int rndID)
        {
            for (int i = 0; i < this.screens.Count; i++)
            {
                for (int j = 0; j < this.screens[i].rois.Count; j++)
                {
                    if (this.screens[i].rois[j].rndID == rndID)
                    {
                        // Returns "None" for a ROI without a parent, and "" when the rndID is not
                        // found.
                        return this.screens[i].rois[j].parentViewport;
                    }
                }
            }

            return "";
        }

        /// @brief Returns the randomID of a roi by its name
        public int getRandomIDbyName(string roiName)
        {
            for (int i = 0; i < this.screens.Count; i++)
            {
                for (int j = 0; j < this.screens[i].rois.Count; j++)
                {
                    if (this.screens[i].rois[j].roiName == roiName)
                    {
                        return this.screens[i].rois[j].rndID;
                    }
                }
            }

            return -1;
        }

        /// @brief Sets the dimension of a viewport ROI
        public bool setViewportDimension(int rndID, int vpWidth, int vpHeight)
        {
            for (int i = 0; i < this.screens.Count; i++)
            {
                for (int j = 0; j < this.screens[i].rois.Count; j++)
                {
                    if (this.screens[i].rois[j].rndID == rndID)
                    {
                        // Width and height become the second table in viewportAdd. -1 means they
                        // were never set.
                        this.screens[i].rois[j].viewPortWidth = vpWidth;
                        this.screens[i].rois[j].viewPortHeight = vpHeight;
                        return true;
                    }
                }
            }
            return false;
        }

        /// @brief Creates a new camera device
        public CameraDevice createCamera(string deviceType, string device, string deviceName,
            List<ClassTCPStructureJSON_TF_DevicesParameter> startParamsTCP = null, List<ClassTCPStructureJSON_TF_DevicesParameter> paramsTCP = null)
        {
            //Create a directory for the new camera
            Directory.CreateDirectory(this.projectDir + this.projectName + "/interfaces/camera/" + deviceName);

            //Instantiating a new cameraClass
            CameraDevice newCamera = new CameraDevice();

            newCamera.cameraParamsStartTCP = startParamsTCP;
            newCamera.cameraParamsTCP = paramsTCP;
            newCamera.deviceType = deviceType;
            newCamera.device = device;
            newCamera.deviceName = deviceName;

            // Null lists are replaced after assignment, so the camera never holds a null list.
            if (paramsTCP == null)
            {
                //Instantiating this cameratype
                newCamera.cameraParamsTCP = new List<ClassTCPStructureJSON_TF_DevicesParameter>();
            }

            if (startParamsTCP == null)
            {
                newCamera.cameraParamsStartTCP = new List<ClassTCPStructureJSON_TF_DevicesParameter>();
            }

            // A camera can be created before any project load has made the list.
            if (this.cameras == null)
                this.cameras = new List<CameraDevice>();

            this.cameras.Add(newCamera);

            return newCamera;
        }

        /// @brief Makes an .xml file for each camera device available.
        private void createCameraXML()
        {
            //Make sure there are cameras present
            if (this.cameras != null && this.cameras.Count > 0)
            {
                for (int i = 0; i < this.cameras.Count; i++)
                {
                    //Create the actual .xml file that holds all the camera data
                    using (XmlWriter writer = XmlWriter.Create(this.projectDir + this.projectName + "/interfaces/camera/" + this.cameras[i].deviceName + "/Genius_camera.xml"))
                    {
                        writer.WriteStartElement("root"); //Start the root element
                        writer.WriteStartElement("camera"); //Start of camera element
                        writer.WriteElementString("device_type", this.cameras[i].deviceType); //Write the device type
                        writer.WriteElementString("device", this.cameras[i].device);
                        writer.WriteElementString("device_name", this.cameras[i].deviceName); //Write the device name

                        writer.WriteElementString("start_parameter_count", this.cameras[i].cameraParamsStartTCP.Count.ToString()); //Write the parameter count

                        writer.WriteStartElement("start_params"); //Start the actual parameters


                        for (int j = 0; j < this.cameras[i].cameraParamsStartTCP.Count; j++)
                        {
                            writer.WriteElementString(String.Format("start_parameter_{0}_name", j), this.cameras[i].cameraParamsStartTCP[j].ParaName);
                            writer.WriteElementString(String.Format("start_parameter_{0}_value", j), this.cameras[i].cameraParamsStartTCP[j].ParaValue);
                            writer.WriteElementString(String.Format("start_parameter_{0}_type", j), this.cameras[i].cameraParamsStartTCP[j].ParaType);
                        }
                        writer.WriteEndElement();

                        writer.WriteElementString("parameter_count", this.cameras[i].cameraParamsTCP.Count.ToString()); //Write the parameter count

                        writer.WriteStartElement("params"); //Start the actual parameters


                        for (int j = 0; j < this.cameras[i].cameraParamsTCP.Count; j++)
                        {
                            writer.WriteElementString(String.Format("parameter_{0}_name", j), this.cameras[i].cameraParamsTCP[j].ParaName);
                            writer.WriteElementString(String.Format("parameter_{0}_value", j), this.cameras[i].cameraParamsTCP[j].ParaValue);
                            writer.WriteElementString(String.Format("parameter_{0}_type", j), this.cameras[i].cameraParamsTCP[j].ParaType);
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        writer.Flush();
                    }
                }
            }
        }

        //Load all the available cameras
        private bool loadCameras()
        {
            this.cameras.Clear();

            //Get all the camera folders
            string[] files = Directory.GetDirectories(this.projectDir + this.projectName + "/interfaces/camera");

            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    //open the xml
                    XmlDocument documentHandle = new XmlDocument();
                    // A camera is added only after all its parameters parse, so a failing folder
                    // leaves no half-filled camera.
                    CameraDevice newCamera = new CameraDevice();

                    //Load the xml
                    documentHandle.Load(files[i] + "/Genius_camera.xml");

                    //Get the general camera data
                    newCamera.deviceType = documentHandle.GetElementsByTagName("device_type").Item(0).InnerText;
                    newCamera.deviceName = documentHandle.GetElementsByTagName("device_name").Item(0).InnerText;
                    newCamera.device = documentHandle.GetElementsByTagName("device").Item(0).InnerText;
                    // Both lists start empty, so a count of 0 gives empty lists, not null.
                    newCamera.cameraParamsStartTCP = new List<ClassTCPStructureJSON_TF_DevicesParameter>();
                    newCamera.cameraParamsTCP = new List<ClassTCPStructureJSON_TF_DevicesParameter>();

                    //Get each parameter
                    if (documentHandle.GetElementsByTagName("start_parameter_count").Item(0) != null)
                    {
                        int paraCount = Int32.Parse(documentHandle.GetElementsByTagName("start_parameter_count").Item(0).InnerText);

                        for (int j = 0; j < paraCount; j++)
                        {
                            ClassTCPStructureJSON_TF_DevicesParameter newPara = new ClassTCPStructureJSON_TF_DevicesParameter();
                            // Parameters are looked up by indexed element names, so the count must
                            // match the number of saved parameter triples.
                            newPara.ParaName = documentHandle.GetElementsByTagName(String.Format("start_parameter_{0}_name", j)).Item(0).InnerText;
                            newPara.ParaType = documentHandle.GetElementsByTagName(String.Format("start_parameter_{0}_type", j)).Item(0).InnerText;
                            newPara.ParaValue = documentHandle.GetElementsByTagName(String.Format("start_parameter_{0}_value", j)).Item(0).InnerText;
                            newCamera.cameraParamsStartTCP.Add(newPara);
                        }
                    }
                    else
                    {
                        // A camera XML without start_parameter_count stops the whole camera load.
                        return false;
                    }

                    if (documentHandle.GetElementsByTagName("parameter_count").Item(0) != null)
                    {
                        int paraCount = Int32.Parse(documentHandle.GetElementsByTagName("parameter_count").Item(0).InnerText);

                        for (int j = 0; j < paraCount; j++)
                        {
                            ClassTCPStructureJSON_TF_DevicesParameter newPara = new ClassTCPStructureJSON_TF_DevicesParameter();
                            newPara.ParaName = documentHandle.GetElementsByTagName(String.Format("parameter_{0}_name", j)).Item(0).InnerText;
                            newPara.ParaType = documentHandle.GetElementsByTagName(String.Format("parameter_{0}_type", j)).Item(0).InnerText;
                            newPara.ParaValue = documentHandle.GetElementsByTagName(String.Format("parameter_{0}_value", j)).Item(0).InnerText;
                            newCamera.cameraParamsTCP.Add(newPara);
                        }
                    }
                    else
                    {
                        return false;
                    }

                    this.cameras.Add(newCamera);
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            return true;
        }

        /// @brief Cleares all camera interfaces.
        public void clearCameras()
        {
            // Nothing is deleted when the list is empty.
            if (this.cameras.Count > 0)
            {
                for (int i = 0; i < this.cameras.Count; i++)
                {
                    string name = cameras[i].deviceName;
                    Directory.Delete(this.projectDir + this.projectName + "/interfaces/camera/" + name, true);
                }

                this.cameras.Clear();
            }
        }

        /// @brief Changes an existing camera in the list to another one.
        public void updateCamera(CameraDevice cameraToUpdate, string deviceType, string device, string deviceName,
            List<ClassTCPStructureJSON_TF_DevicesParameter> startParamsTCP = null, List<ClassTCPStructureJSON_TF_DevicesParameter> paramsTCP = null)
        {
            if (cameraToUpdate.deviceName != deviceName)
            {
                // The camera's folder is named after it, so it moves with the new name.
                Directory.Move(this.projectDir + this.projectName + "/interfaces/camera/" + cameraToUpdate.deviceName, this.projectDir + this.projectName + "/interfaces/camera/" + deviceName);
                cameraToUpdate.deviceName = deviceName;
            }

            if (cameraToUpdate.device != device)
            {
                cameraToUpdate.device = device;
            }

            if (cameraToUpdate.deviceType != deviceType)
            {
                cameraToUpdate.deviceType = deviceType;
            }

            // Null parameter lists mean "keep the current list". Passing an empty list clears it
            // instead.
            if (startParamsTCP != null)
            {
                cameraToUpdate.cameraParamsStartTCP = startParamsTCP;
            }

            if (paramsTCP != null)
            {
                cameraToUpdate.cameraParamsTCP = paramsTCP;
            }

        }

        /// @brief Creates a new interface device
        public Interface createInterface(string name, string type, List<InterfaceParameter> parameters)
        {
            //Create a directory for the new interface
            Directory.CreateDirectory(this.projectDir + this.projectName + "/interfaces/interface/" + name);

            //Instantiating a new interface
            Interface newInterface = new Interface();
            newInterface.deviceName = name;
            newInterface.outputType = type;
            newInterface.parameters = parameters;

            // Same lazy creation as for cameras.
            if (this.interfaces == null)
                this.interfaces = new List<Interface>();

            this.interfaces.Add(newInterface);

            return newInterface;
        }

        /// @brief Creates an interface xml for each existing interface.
        private void createInterfaceXML()
        {
            //Make sure that there are actual interfaces present
            if (this.interfaces != null && this.interfaces.Count > 0)
            {
                for (int i = 0; i < this.interfaces.Count; i++)
                {
                    //Create the actual .xml file that holds all the interface data
                    using (XmlWriter writer = XmlWriter.Create(this.projectDir + this.projectName + "/interfaces/interface/" + this.interfaces[i].deviceName + "/Genius_interface.xml"))
                    {
                        writer.WriteStartElement("root"); //Start the root element
                        writer.WriteStartElement("interface"); //Start of interface element
                        writer.WriteElementString("interface_type", this.interfaces[i].outputType); //Write the interface type
                        writer.WriteElementString("interface_name", this.interfaces[i].deviceName); //Write the interface name

                        writer.WriteElementString("parameter_count", this.interfaces[i].parameters.Count.ToString()); //Write the parameter count

                        writer.WriteStartElement("parameters"); //Start the actual parameters

                        // Each parameter is written as three elements numbered by its list index.
                        // loadInterfaces reads them back by the same names.
                        for (int j = 0; j < this.interfaces[i].parameters.Count; j++)
                        {
                            writer.WriteElementString(String.Format("interface_parameter_{0}_name", j), this.interfaces[i].parameters[j].name);
                            writer.WriteElementString(String.Format("interface_parameter_{0}_value", j), this.interfaces[i].parameters[j].value);
                            writer.WriteElementString(String.Format("interface_parameter_{0}_type", j), this.interfaces[i].parameters[j].type);
                        }
                        writer.WriteEndElement();
                        writer.WriteEndElement();
                        writer.Flush();
                    }
                }
            }
        }

        /// @brief Loads all the existing interfaces.
        private bool loadInterfaces()
        {
            this.interfaces.Clear();

            //Get all the interface folders
            string[] files = Directory.GetDirectories(this.projectDir + this.projectName + "/interfaces/interface");

            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    //open the xml
                    XmlDocument documentHandle = new XmlDocument();
                    // An interface is added only after all its parameters parse.
                    Interface newInterface = new Interface();

                    newInterface.parameters = new List<InterfaceParameter>();

                    //Load the xml
                    documentHandle.Load(files[i] + "/Genius_interface.xml");

                    //Get the general interface data
                    newInterface.deviceName = documentHandle.GetElementsByTagName("interface_name").Item(0).InnerText;
                    newInterface.outputType = documentHandle.GetElementsByTagName("interface_type").Item(0).InnerText;

                    //Get each parameter
                    int paraCount = Int32.Parse(documentHandle.GetElementsByTagName("parameter_count").Item(0).InnerText);

                    for (int j = 0; j < paraCount; j++)
                    {
                        InterfaceParameter newPara = new InterfaceParameter();
                        newPara.name = documentHandle.GetElementsByTagName(String.Format("interface_parameter_{0}_name", j)).Item(0).InnerText;
                        newPara.value = documentHandle.GetElementsByTagName(String.Format("interface_parameter_{0}_value", j)).Item(0).InnerText;
                        newPara.type = documentHandle.GetElementsByTagName(String.Format("interface_parameter_{0}_type", j)).Item(0).InnerText;
                        newInterface.parameters.Add(newPara);
                    }

                    this.interfaces.Add(newInterface);
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            return true;
        }

        /// @brief Checks if a given interface name is not already taken otherwise returns false
        /// @param name The name to check for redundances.
        public bool isInterfaceNameValid(string name)
        {
            for (int i = 0; i < this.interfaces.Count; i++)
            {
                if (this.interfaces[i].deviceName == name)
                {
                    return false;
                }
            }

            return true;
        }

        /// @brief Removes an interface from the interface list and it's folder.
        /// @param interfaceName The name of the interface to remove.
        public void removeInterface(string interfaceName)
        {
            // Same removal rules as removeScreen: the folder is deleted recursively and every
            // matching entry is removed.
            for (int i = 0; i < this.interfaces.Count; i++)
            {
                if (this.interfaces[i].deviceName == interfaceName)
                {
                    //Delete the directory
                    Directory.Delete(this.projectDir + this.projectName + "/interfaces/interface/" + interfaceName, true);

                    this.interfaces.RemoveAt(i);
                }
            }
        }

        /// @brief checks if there is atleast one interface available. If there are no interfaces then the project can not be generated.
        public bool checkInterface()
        {
            // interfaces must exist. An empty list means no project script can be generated.
            if (this.interfaces.Count == 0)
            {
                return false;
            }

            return true;
        }

        /// @brief Creates the LUA function as the lines needed for the handwritten script.
        private string getLUAFunctionAsString(LuaFunctionHelperClass functionToWrite, params string[] parameters)
        {
            try
            {
                string parameterList = "";

                if (parameters.Length > 0)
                {
                    //Generate a string with all the parameters
                    for (int i = 0; i < parameters.Length; i++)
                    {
                        if (parameterList.Length > 0)
                        {
                            parameterList = parameterList + ", " + parameters[i];
                        }
                        else
                            parameterList += parameters[i];
                    }
                }

                // With no parameters the result is an empty call. For example,
                // "Opdra:deviceStart()".
                return functionToWrite.functionName + "(" + parameterList + ")";
            }
            catch (Exception ex)
            {
                // A null result would be concatenated as an empty string into the generated
                // script.
                return null;
            }
        }

        /// @brief Describes the LUA functon as a line
        public class LuaFunctionHelperClass
        {
            public string[] parameters;
            public string functionName;
            public string functionDescription;

            /// @brief Constructor
            public LuaFunctionHelperClass(string functionName, string description = null, params string[] parameters)
            {
                this.functionName = functionName;
                this.parameters = parameters;
                this.functionDescription = description;
            }

            /// @brief Empty Constructor
            public LuaFunctionHelperClass()
            { }
        }

        /// @brief Generates the init script for the output script.
        /// This script gets generated using all the provided values.
        public void generateInitScript()
        {
            try
            {
                string scriptHandle = "function opdra_init()" + Environment.NewLine;

                //Create strings that will be written into the Initscript

                string startParameters = "";
                string parameters = "";

                //Collect parameters for the device
                for (int i = 0; i < this.cameras.Count; i++)
                {
                    // Each camera's deviceInit gets only its own start parameters.
                    startParameters = "";
                    if (this.cameras[i].cameraParamsStartTCP.Count > 0)
                    {
                        for (int j = 0; j < this.cameras[i].cameraParamsStartTCP.Count; j++)
                        {
                            // Start parameters with an empty value are left out of the list, but
                            // every runtime parameter is written even when its value is empty.
                            if (this.cameras[i].cameraParamsStartTCP[j].ParaValue != "")
                            {
                                startParameters = startParameters + "\"" + this.cameras[i].cameraParamsStartTCP[j].ParaName + "=" + this.cameras[i].cameraParamsStartTCP[j].ParaValue + "\", ";
                            }
                        }

                        // This cuts the trailing ", ". For example, "\"a=1\", \"b=2\", " becomes
                        // "\"a=1\", \"b=2\"".
                        if (startParameters != "")
                            startParameters = startParameters.Remove(startParameters.Length - 2);
                    }

                    if (this.cameras[i].cameraParamsTCP.Count > 0)
                    {
                        // The block of an earlier camera is already trimmed, so it is joined to
                        // this one with ", ".
                        if (parameters != "")
                            parameters = parameters + ", ";
                        for (int j = 0; j < this.cameras[i].cameraParamsTCP.Count; j++)
                        {
                            parameters = parameters + "\"" + this.cameras[i].cameraParamsTCP[j].ParaName + "=" + this.cameras[i].cameraParamsTCP[j].ParaValue + "\", ";
                        }
                        if (parameters != "")
                            parameters = parameters.Remove(parameters.Length - 2);
                    }

                    
                    //Create the LUA function string
                    if (startParameters != "")
                    {
                        // The start parameters are passed as one pre-joined argument, so the Lua
                        // call gets the device type, the device and then the separate name=value
                        // strings.
                        LuaFunctionHelperClass deviceInit = new LuaFunctionHelperClass("Opdra:deviceInit");
                        scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(deviceInit, "\"" + this.cameras[i].deviceType + "\"",
                        "\"" + this.cameras[i].device + "\"",
                        startParameters) + Environment.NewLine;
                    }
                    else
                    {
                        LuaFunctionHelperClass deviceInit = new LuaFunctionHelperClass("Opdra:deviceInit");
                        scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(deviceInit, "\"" + this.cameras[i].deviceType + "\"",
                        "\"" + this.cameras[i].device + "\"") + Environment.NewLine;
                    }
                    
                }

                LuaFunctionHelperClass deviceOpen = new LuaFunctionHelperClass("Opdra:deviceOpen");
                // deviceOpen is written once, whatever the number of cameras.
                scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(deviceOpen) + Environment.NewLine;

                // deviceSetParams is emitted once, after deviceOpen, using the runtime parameters
                // that were collected.
                if (parameters != "")
                {
                    LuaFunctionHelperClass deviceSetParams = new LuaFunctionHelperClass("Opdra:deviceSetParams");
                    scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(deviceSetParams, parameters) + Environment.NewLine;
                }

                LuaFunctionHelperClass deviceStart = new LuaFunctionHelperClass("Opdra:deviceStart");
                // deviceStart is written once, after deviceSetParams.
                scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(deviceStart) + Environment.NewLine;

                for (int i = 0; i < this.interfaces.Count; i++)
                {
                    //Write all the parameters without any ending commas
                    string iParameterList = "";

                    for (int j = 0; j < this.interfaces[i].parameters.Count; j++)
                    {
                        // Each interface parameter is written as "name=value", and the entries are
                        // joined with a comma without a space. For example,
                        // "baud=9600","port=COM1".
                        iParameterList = iParameterList + "\"" + this.interfaces[i].parameters[j].name + "=" + this.interfaces[i].parameters[j].value + "\"";
                        //Check if the parameter isn't the last in the list. If this is the case include a comma at the end
                        if (j < (this.interfaces[i].parameters.Count - 1))
                            iParameterList += ",";
                    }


                    LuaFunctionHelperClass protocolInit = new LuaFunctionHelperClass("Opdra:IOAdd");
                    scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(protocolInit, "\"" + this.interfaces[i].outputType + "\"",
                        "\"" + this.interfaces[i].deviceName + "\"",
                        iParameterList) + Environment.NewLine;

                    LuaFunctionHelperClass protocolStart = new LuaFunctionHelperClass("Opdra:IOInit");

                    // IOAdd registers the interface and IOInit then starts it by name, so the two
                    // calls must stay in this order.
                    scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(protocolStart, "\"" + this.interfaces[i].deviceName + "\"") + Environment.NewLine;

                    
                }

                for (int i = 0; i < this.screens.Count; i++)
                {                   
                    string[] files = Directory.GetFiles(this.projectDir + this.projectName + "/screens/" + this.screens[i].screenName);
                    string temp = "";
                    // The last matching file in GetFiles order becomes the screen image path given
                    // to screenAdd. The path is relative to the project's parent directory,
                    // starting with projectName.
                    for (int j = 0; j < files.Length; j++)
                    {
                        if (!files[j].Contains("preview") && files[j].Contains(".jpg") ||
                            (files[j].Contains(".jpeg") || files[j].Contains(".png") || files[j].Contains(".bmp")))
                        {
                            temp = Path.GetFileName(files[j]);
                        }
                    }

                    // A screen folder with no matching image still gives a path ending in "/".
                    temp = this.projectName + "/screens/" + this.screens[i].screenName + "/" + temp;

                    LuaFunctionHelperClass screenAdd = new LuaFunctionHelperClass("Opdra:screenAdd");
                    scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(screenAdd, "\"" + this.screens[i].screenName + "\"",
                        "\"" + temp + "\"") + Environment.NewLine;

                    LuaFunctionHelperClass screenSetActive = new LuaFunctionHelperClass("Opdra:screenSetActive");
                    // screenSetActive follows each screenAdd, so the viewports and ROIs emitted
                    // next attach to that screen.
                    scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(screenSetActive, "\"" + this.screens[i].screenName + "\"") + Environment.NewLine;
                    
                    //Get the viewport rois of this screen                                   
                    LuaFunctionHelperClass addVP = new LuaFunctionHelperClass("Opdra:viewportAdd");
                    LuaFunctionHelperClass addROI = new LuaFunctionHelperClass("Opdra:roiAdd");
                    // All viewports of a screen are emitted before its ROIs, so every viewportAdd
                    // line comes before the roiAdd lines that name it as parent.
                    for (int j = 0; j < this.screens[i].rois.Count; j++)
                    {
                        if (this.screens[i].rois[j].isViewport)
                        {
                            // viewportAdd(rndID, "name", {x0,y0,x1,y1,x2,y2,x3,y3}, {width,
                            // height}). The coordinates are the relative 0 to 1 values, formatted
                            // with a period decimal separator.
                            scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(addVP, this.screens[i].rois[j].rndID.ToString(), "\"" + (this.screens[i].rois[j].roiName).Replace("\"", "") + "\"",
                            "{" + this.screens[i].rois[j].points[0].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[0].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                            this.screens[i].rois[j].points[1].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[1].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                            this.screens[i].rois[j].points[2].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[2].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                            this.screens[i].rois[j].points[3].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[3].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "}," +
                            " {" + string.Format("{0}, {1}", this.screens[i].rois[j].viewPortWidth, this.screens[i].rois[j].viewPortHeight) + "}"
                            ) + Environment.NewLine;
                        }
                    }

                    // ROIs are emitted in list order after the viewports.
                    for (int j = 0; j < this.screens[i].rois.Count; j++)
                    {

                        if (!this.screens[i].rois[j].isViewport)
                        {
                            // A ROI with a parent passes the parent's rndID as the fourth
                            // argument, found by name among the ROIs of its own screen, since names
                            // are unique only per screen. A ROI without one passes -1.
                            if (this.screens[i].rois[j].parentViewport != "None")
                            {
                                scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(addROI, this.screens[i].rois[j].rndID.ToString(), "\"" + (this.screens[i].rois[j].roiName).Replace("\"", "")  + "\"",
                                "{" + this.screens[i].rois[j].points[0].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[0].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                                this.screens[i].rois[j].points[1].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[1].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                                this.screens[i].rois[j].points[2].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[2].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                                this.screens[i].rois[j].points[3].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[3].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "}",                                
                                (this.screens[i].rois.Find(r => r.roiName == this.screens[i].rois[j].parentViewport)?.rndID ?? -1).ToString()
                                ) + Environment.NewLine;
                            }
                            else
                            {
                                // -1 tells the runtime the ROI has no parent viewport.
                                scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(addROI, this.screens[i].rois[j].rndID.ToString(), "\"" + (this.screens[i].rois[j].roiName).Replace("\"", "") + "\"",
                                "{" + this.screens[i].rois[j].points[0].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[0].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                                this.screens[i].rois[j].points[1].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[1].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                                this.screens[i].rois[j].points[2].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[2].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," +
                                this.screens[i].rois[j].points[3].X.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "," + this.screens[i].rois[j].points[3].Y.ToString(CultureInfo.CreateSpecificCulture("en-EN")) + "}",
                                "-1") + Environment.NewLine;
                            }
                        }
                    }                    
                }


                scriptHandle += "end";

                this.initScript = scriptHandle;
            }
            catch (Exception ex)
            {
                // The callers show the error, so a failed build is not saved as the script.
                throw;
            }
        }

        /// @brief Generates the trigger script
        public void generateTriggerScript()
        {
            try
            {
                string scriptHandle = "";

                //Check if there already exists a trigger script 
                if (System.IO.File.Exists(this.projectDir + this.projectName + "/scripts/opdra_trigger.osf"))
                {
                    using (FileStream fs = new FileStream(this.projectDir + this.projectName + "/scripts/opdra_trigger.osf", FileMode.Open, FileAccess.Read))
                    {
                        using (StreamReader sr = new StreamReader(fs, Encoding.UTF8))
                        {
                            scriptHandle = sr.ReadToEnd();
                        }
                    }
                }
                else
                {
                    //Create the trigger script

                    string head = "";
                    // headID is built alongside head. Only head goes into the script.
                    string headID = "";

                    //Create the sections of the script
                    for (int i = 0; i < screens.Count; i++)
                    {
                        for (int j = 0; j < screens[i].rois.Count; j++)
                        {
                            if (!screens[i].rois[j].isViewport)
                            {
                                // Whitespace has already been removed from roiName, and quotes are
                                // removed here as well, so "roi" + name + "ID" forms a single Lua
                                // identifier. For example, "Bolt_1" gives roiBolt_1ID.
                                headID = headID + "roi" + Regex.Replace(screens[i].rois[j].roiName, "\"", "") + "ID = null" + Environment.NewLine;
                                // Each non-viewport ROI gets a local looked up by name at trigger
                                // time through Opdra:roiNameToId, followed by a single
                                // deviceCapture call.
                                head = head + "\troi" + Regex.Replace(screens[i].rois[j].roiName, "\"", "") + "ID = Opdra:roiNameToId(\"" + screens[i].rois[j].roiName + "\")" + Environment.NewLine;                                                                      
                            }
                        }
                    }                    


                    // head is placed inside the function body, one tab-indented line per ROI.
                    scriptHandle = "function opdra_trigger(IOName, Message)" + Environment.NewLine + head + Environment.NewLine + "\t Opdra:deviceCapture()" + Environment.NewLine + "end";
                }


                this.triggerScript = scriptHandle;
            }
            catch (Exception ex)
            {
                // The callers show the error, so a failed build is not saved as the script.
                throw;
            }
        }

        /// @brief Generates the destroy script for the output script.
        /// This script gets generated using all the provided values.
        public void generateDestroyScript()
        {
            try
            {
                // The cameras are stopped before the interfaces are destroyed, the reverse of the
                // init order.
                string scriptHandle = "function opdra_destroy()" + Environment.NewLine;

                // deviceStop and deviceClose take no device argument, so one pair is emitted for
                // each camera, matching the single deviceOpen and deviceStart in the init script.
                for (int i = 0; i < this.cameras.Count; i++)
                {
                    LuaFunctionHelperClass deviceStop = new LuaFunctionHelperClass("Opdra:deviceStop");
                    scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(deviceStop) + Environment.NewLine;

                    LuaFunctionHelperClass deviceClose = new LuaFunctionHelperClass("Opdra:deviceClose");
                    scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(deviceClose) + Environment.NewLine;
                }

                for (int i = 0; i < this.interfaces.Count; i++)
                {
                    LuaFunctionHelperClass protocolDestroy = new LuaFunctionHelperClass("Opdra:IODestroy");
                    // Each interface is destroyed by the same name it was added with in IOAdd.
                    scriptHandle = scriptHandle + "\t" + this.getLUAFunctionAsString(protocolDestroy, "\"" + this.interfaces[i].deviceName + "\"") + Environment.NewLine;
                }

                scriptHandle += "end";

                this.destroyScript = scriptHandle;
            }
            catch (Exception ex)
            {
                
            }
        }



        /// @brief Generates the event script
        public void generateEventScript()
        {
            try
            {
                // The event script is always an empty opdra_event() body.
                string scriptHandle = "function opdra_event()" + Environment.NewLine + Environment.NewLine + "end";

                this.eventScript = scriptHandle;
            }
            catch (Exception ex)
            {
                
            }
        }

        /// @brief Saves the init script to a file
        private void saveInitScript()
        {
            if (!string.IsNullOrEmpty(this.initScript))
            {
                using (StreamWriter sw = System.IO.File.CreateText(this.projectDir + this.projectName + "/scripts/opdra_init.osf"))
                {
                    sw.Write(this.initScript);
                }
            }
        }

        /// @brief Saves the trigger script to a file
        private void saveTriggerScript()
        {
            if (!string.IsNullOrEmpty(this.triggerScript))
            {
                using (StreamWriter sw = System.IO.File.CreateText(this.projectDir + this.projectName + "/scripts/opdra_trigger.osf"))
                {
                    sw.Write(this.triggerScript);
                }
            }
        }

        /// @brief Saves the destoy script to a file
        private void saveDestroyScript()
        {
            if (!string.IsNullOrEmpty(this.destroyScript))
            {
                using (StreamWriter sw = System.IO.File.CreateText(this.projectDir + this.projectName + "/scripts/opdra_destroy.osf"))
                {
                    sw.Write(this.destroyScript);
                }
            }
        }

        /// @brief Saves the event script to a file
        private void saveEventScript()
        {
            if (!string.IsNullOrEmpty(this.eventScript))
            {
                using (StreamWriter sw = System.IO.File.CreateText(this.projectDir + this.projectName + "/scripts/opdra_event.osf"))
                {
                    sw.Write(this.eventScript);
                }
            }
        }

        /// @brief Saves all the scripts to their appropriate files.
        public bool saveScripts()
        {
            try
            {
                this.saveInitScript();
                this.saveTriggerScript();
                this.saveDestroyScript();
                this.saveEventScript();

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// @brief Creates the main main script which will be used by Aperios
        public bool createMainScript()
        {
            // The main file is the four scripts joined by blank lines, in the order init, trigger,
            // destroy, event. The check compares against the empty string only.
            if (this.initScript != "" && this.triggerScript != "" && this.eventScript != "" && this.destroyScript != "")
            {
                using (StreamWriter sw = System.IO.File.CreateText(this.projectDir + this.projectName + "/scripts/opdra_main.osf"))
                {
                    // The combined script is what getScriptPath points to.
                    sw.Write(this.initScript + Environment.NewLine + Environment.NewLine + this.triggerScript + Environment.NewLine + Environment.NewLine + this.destroyScript + Environment.NewLine + Environment.NewLine + this.eventScript);
                    // Returns true only after the file is written. Empty script text returns false
                    // without touching the file.
                    return true;
                }
            }
            else
                return false;
        }
    }
}
