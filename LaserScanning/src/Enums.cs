namespace LaserScanning
{
    public enum ShapeType
    {
        NullShape = 0, Point = 1, PolyLine = 3, Polygon = 5, Multipoint = 8
    }
    

    /// <summary>
    /// ESRI Laserpufferdatei Aufbau
    /// </summary>
    public enum LaserPointClass
    {
        NeverClassified=0,
        Unclassified=1,
        Ground = 2, 
        LowVegetation = 3,
        MediumVegetation = 4,
        HighVegetation = 5, 
        Building = 6,
        LowPoint = 7, 
        ModelKeyPoint = 8,
        Water=9,
        Reserved1 = 10,
        Reserved2 = 11, 
        OverlapPoints =12,
        Reserved3 = 13,
        Reserved4=14,
        Reserved5=15,
        Reserved6=16,
        Reserved7=17,
        Reserved8=18,
        Reserved9=19,
        Reserved10=20,
        Reserved11=21,
        Reserved12=22,
        Reserved13=23,
        Reserved14=24,
        Reserved15=25,
        Reserved16=26,
        Reserved17=27,
        Reserved18=28,
        Reserved19=29,
        Reserved20=30,
        Reserved21=31


        //0 - Created, never classified	This was the default value set when the LAS file was created. No further processing or classification of this point occurred.
        //1 - Unclassified	After processing, this point was not assigned to another class (that is, it was not classified as ground, vegetation, building, water, etc.).
        //2 - Ground	After processing, this point was classified as a ground point.
        //3 - Low vegetation	After processing, this point was classified as vegetation, in the low height range.
        //4 - Medium vegetation	After processing, this point was classified as vegetation, in the medium height range.
        //5 - High vegetation	After processing, this point was classified as vegetation, in the high height range.
        //6 - Building	After processing, this point was classified as a part of a building.
        //7 - Low point (noise)	After processing, this point was classified as noise, and is probably outside the range of normal scanning.
        //8 - Model key-point (mass point)	After processing, this point was classified as a mass point. This is typically a lidar point that represents a boulder sticking up from the ground or similar raised feature.
        //9 - Water	After processing, this point was classified as being part of a water surface.
        //12 - Overlap points	After processing, this point was classified as an overlap point, because another point was inside the target radius, or because of additional points derived from the side of the lidar point cloud using the advanced data option of the “Add Points” feature. Overlap points are sometimes used to eliminate small holes usually present on the edge of a lidar point cloud that are not naturally attributable to absorption or scattering of the laser.             

    }

    public enum LASPointDataRecordFormat
    {
        Format_0, //Format 0	Core (LAS 1.1)
        Format_1, //Format 1	Core + GPS (LAS 1.1) (Default)
        Format_2, //Format 2	Core + RGB (LAS 1.2)
        Format_3  //Format 3	Core + RGB + GPS (LAS 1.2)
    }

    public enum MyDialogResultEnum
    {
        None,
        Updated
    }

    /// <summary>
    /// enum Serialization speziell für dieses Projekt anwendungsbezogen
    /// </summary>
    public enum SerializedFormat
    {
        Binary, Document
    }

} //End of Namespace LaserScanning
