// Plain stand-in for the SAP2000 host program reached through MainWindow.mosel.modbus.LpSapModel:
// no SAP2000 runs here, so no model is attached (mosel stays null) unless a caller sets one; an
// attached model keeps its lock flag and has no joints.

public static class MainWindow
{
    /// <summary>
    /// The selected SAP2000 model; null while none is attached.
    /// </summary>
    public static SapModelSelection mosel;
}

public class SapModelSelection
{
    public SapModelBus modbus = new SapModelBus();
}

public class SapModelBus
{
    public cSapModel LpSapModel = new cSapModel();
}

public class cSapModel
{
    bool locked;
    public cPointObj PointElm = new cPointObj();

    public bool GetModelIsLocked()
    {
        return locked;
    }

    public int SetModelIsLocked(bool Lockit)
    {
        locked = Lockit;
        return 0;
    }
}

public class cPointObj
{
    /// <summary>
    /// No joints exist in the stand-in: returns 1 and leaves X, Y, Z as they are.
    /// </summary>
    public int GetCoordCartesian(string Name, ref double X, ref double Y, ref double Z, string CSys = "Global")
    {
        return 1;
    }
}
