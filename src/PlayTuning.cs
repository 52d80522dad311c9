/*
 * Applies the saved tuning of the selected car to its vehicle object when the scene starts. Start
 * reads "SelectedCar", and CarPerformance pulls the matching set of saved keys, each suffixed with
 * the car index, into that car's Car_Features entry. It then swaps all four wheel meshes and
 * materials to the saved wheel choice and pushes power, suspension, camber, brake and handbrake
 * values into the car's Drivetrain and its front and rear Axles. After that it has CarDynamics set
 * the wheel parameters. The Inspector defaults in Car_Features are replaced by saved values for
 * whichever of indices 0 to 7 matches Car_ID.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;

public class PlayTuning : MonoBehaviour
{
    /// <summary>
    /// Tuning record for one car; its float defaults apply until CarPerformance loads saved values.
    /// </summary>
    [System.Serializable]
    public class Car_Features
    {

        [Header("Mashin Hisseleri")]
        public GameObject Vehicle;
        public Rigidbody mrigidbody;

        /// <summary>
        /// Copied to Drivetrain.powerMultiplier; the default of 1 holds only until a saved value
        /// replaces it.
        /// </summary>
        public float Power=1;
        /// <summary>
        /// Default torques of 6000 for brakes and handbrakes and a suspension rate of 20000 per
        /// axle hold only until saved values replace them.
        /// </summary>
        public float FrontMaximumBreakTorque = 6000f;
        public float RearMaximumBreakTorque = 6000f;
        public float FrontMaximumHandbreakBreakTorque = 6000f;
        public float RearMaximumHandbreakBreakTorque = 6000f;
        public float SuspensionFront = 20000;
        public float SuspensionRear = 20000;
        public float CamberFront = 0.5f;
        public float CamberRear = 0.5f;

        [Space]
        [Header("Wheel")]
        public GameObject[] MeshStatic;
        /// <summary>
        /// Indexed by the saved wheel choice, so MeshReplace and MaterialReplace each need an entry
        /// at every WheelInt value; the entries at one index form a mesh-and-material pair.
        /// </summary>
        public Mesh[] MeshReplace;
        public Material[] MaterialReplace;

        [Space]
        public int id;
        public int MaxSpeed;
        public int Price;

    }

    /// <summary>
    /// Indexed by Car_ID, so the list order must match the car numbers stored under "SelectedCar".
    /// </summary>
    public List<Car_Features> Cars = new List<Car_Features>();
    /// <summary>
    /// Index into MeshReplace and MaterialReplace, loaded from "WheelInt" plus the car index.
    /// </summary>
    int WheelInt;
    /// <summary>
    /// Public, so it shows in the Inspector, but Start overwrites it from "SelectedCar".
    /// </summary>
    public int Car_ID;
    int CaseInt;

    void Start()
    {
        // Car_ID is set before CarPerformance runs because every lookup there indexes by it.
        Car_ID = ZPlayerPrefs.GetInt("SelectedCar");
        CarPerformance();
    }

    /// <summary>
    /// Rereads the saved values on every call, so calling it again after the keys change reapplies
    /// the tuning.
    /// </summary>
    public void CarPerformance()
    {
        // Each branch reads the same nine floats and one int, with the index appended to the key:
        // Car_ID 2 reads "Power2", "SuspensionFront2" and so on into Cars[2].
        if (Car_ID == 0)
        {
            // The saved value replaces the Inspector default outright, so a stored 0 gives a power
            // multiplier of 0.
            Cars[0].Power = ZPlayerPrefs.GetFloat("Power0");
            Cars[0].SuspensionFront = ZPlayerPrefs.GetFloat("SuspensionFront0");
            Cars[0].SuspensionRear = ZPlayerPrefs.GetFloat("SuspensionRear0");
            Cars[0].CamberFront = ZPlayerPrefs.GetFloat("CamberFront0");
            Cars[0].CamberRear = ZPlayerPrefs.GetFloat("CamberRear0");
            Cars[0].FrontMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesFront0");
            Cars[0].RearMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesRear0");
            Cars[0].FrontMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakFront0");
            Cars[0].RearMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakRear0");
            // Wheel choice for this car, used after the branches to pick the replacement mesh and
            // material.
            WheelInt = ZPlayerPrefs.GetInt("WheelInt0");
        }
        else if (Car_ID == 1)
        {
            Cars[1].Power = ZPlayerPrefs.GetFloat("Power1");
            Cars[1].SuspensionFront = ZPlayerPrefs.GetFloat("SuspensionFront1");
            Cars[1].SuspensionRear = ZPlayerPrefs.GetFloat("SuspensionRear1");
            Cars[1].CamberFront = ZPlayerPrefs.GetFloat("CamberFront1");
            Cars[1].CamberRear = ZPlayerPrefs.GetFloat("CamberRear1");
            Cars[1].FrontMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesFront1");
            Cars[1].RearMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesRear1");
            Cars[1].FrontMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakFront1");
            Cars[1].RearMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakRear1");
            WheelInt = ZPlayerPrefs.GetInt("WheelInt1");
        }
        else if (Car_ID == 2)
        {
            Cars[2].Power = ZPlayerPrefs.GetFloat("Power2");
            Cars[2].SuspensionFront = ZPlayerPrefs.GetFloat("SuspensionFront2");
            Cars[2].SuspensionRear = ZPlayerPrefs.GetFloat("SuspensionRear2");
            Cars[2].CamberFront = ZPlayerPrefs.GetFloat("CamberFront2");
            Cars[2].CamberRear = ZPlayerPrefs.GetFloat("CamberRear2");
            Cars[2].FrontMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesFront2");
            Cars[2].RearMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesRear2");
            Cars[2].FrontMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakFront2");
            Cars[2].RearMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakRear2");
            WheelInt = ZPlayerPrefs.GetInt("WheelInt2");
        }
        else if (Car_ID == 3)
        {
            Cars[3].Power = ZPlayerPrefs.GetFloat("Power3");
            Cars[3].SuspensionFront = ZPlayerPrefs.GetFloat("SuspensionFront3");
            Cars[3].SuspensionRear = ZPlayerPrefs.GetFloat("SuspensionRear3");
            Cars[3].CamberFront = ZPlayerPrefs.GetFloat("CamberFront3");
            Cars[3].CamberRear = ZPlayerPrefs.GetFloat("CamberRear3");
            Cars[3].FrontMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesFront3");
            Cars[3].RearMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesRear3");
            Cars[3].FrontMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakFront3");
            Cars[3].RearMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakRear3");
            WheelInt = ZPlayerPrefs.GetInt("WheelInt3");
        }
        else if (Car_ID == 4)
        {
            Cars[4].Power = ZPlayerPrefs.GetFloat("Power4");
            Cars[4].SuspensionFront = ZPlayerPrefs.GetFloat("SuspensionFront4");
            Cars[4].SuspensionRear = ZPlayerPrefs.GetFloat("SuspensionRear4");
            Cars[4].CamberFront = ZPlayerPrefs.GetFloat("CamberFront4");
            Cars[4].CamberRear = ZPlayerPrefs.GetFloat("CamberRear4");
            Cars[4].FrontMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesFront4");
            Cars[4].RearMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesRear4");
            Cars[4].FrontMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakFront4");
            Cars[4].RearMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakRear4");
            WheelInt = ZPlayerPrefs.GetInt("WheelInt4");
        }
        else if (Car_ID == 5)
        {
            Cars[5].Power = ZPlayerPrefs.GetFloat("Power5");
            Cars[5].SuspensionFront = ZPlayerPrefs.GetFloat("SuspensionFront5");
            Cars[5].SuspensionRear = ZPlayerPrefs.GetFloat("SuspensionRear5");
            Cars[5].CamberFront = ZPlayerPrefs.GetFloat("CamberFront5");
            Cars[5].CamberRear = ZPlayerPrefs.GetFloat("CamberRear5");
            Cars[5].FrontMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesFront5");
            Cars[5].RearMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesRear5");
            Cars[5].FrontMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakFront5");
            Cars[5].RearMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakRear5");
            WheelInt = ZPlayerPrefs.GetInt("WheelInt5");
        }
        else if (Car_ID == 6)
        {
            Cars[6].Power = ZPlayerPrefs.GetFloat("Power6");
            Cars[6].SuspensionFront = ZPlayerPrefs.GetFloat("SuspensionFront6");
            Cars[6].SuspensionRear = ZPlayerPrefs.GetFloat("SuspensionRear6");
            Cars[6].CamberFront = ZPlayerPrefs.GetFloat("CamberFront6");
            Cars[6].CamberRear = ZPlayerPrefs.GetFloat("CamberRear6");
            Cars[6].FrontMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesFront6");
            Cars[6].RearMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesRear6");
            Cars[6].FrontMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakFront6");
            Cars[6].RearMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakRear6");
            WheelInt = ZPlayerPrefs.GetInt("WheelInt6");
        }
        else if (Car_ID == 7)
        {
            Cars[7].Power = ZPlayerPrefs.GetFloat("Power7");
            Cars[7].SuspensionFront = ZPlayerPrefs.GetFloat("SuspensionFront7");
            Cars[7].SuspensionRear = ZPlayerPrefs.GetFloat("SuspensionRear7");
            Cars[7].CamberFront = ZPlayerPrefs.GetFloat("CamberFront7");
            Cars[7].CamberRear = ZPlayerPrefs.GetFloat("CamberRear7");
            Cars[7].FrontMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesFront7");
            Cars[7].RearMaximumBreakTorque = ZPlayerPrefs.GetFloat("BrakesRear7");
            Cars[7].FrontMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakFront7");
            Cars[7].RearMaximumHandbreakBreakTorque = ZPlayerPrefs.GetFloat("HandbreakRear7");
            WheelInt = ZPlayerPrefs.GetInt("WheelInt7");
        }
        Debug.Log("CarPerformance");
        // Example: WheelInt 2 gives all four wheels of the selected car MeshReplace[2] and
        // MaterialReplace[2].
        Cars[Car_ID].MeshStatic[0].GetComponent<MeshFilter>().mesh = Cars[Car_ID].MeshReplace[WheelInt];
        Cars[Car_ID].MeshStatic[1].GetComponent<MeshFilter>().mesh = Cars[Car_ID].MeshReplace[WheelInt];
        Cars[Car_ID].MeshStatic[2].GetComponent<MeshFilter>().mesh = Cars[Car_ID].MeshReplace[WheelInt];
        Cars[Car_ID].MeshStatic[3].GetComponent<MeshFilter>().mesh = Cars[Car_ID].MeshReplace[WheelInt];

        Cars[Car_ID].MeshStatic[0].GetComponent<Renderer>().material = Cars[Car_ID].MaterialReplace[WheelInt];
        Cars[Car_ID].MeshStatic[1].GetComponent<Renderer>().material = Cars[Car_ID].MaterialReplace[WheelInt];
        Cars[Car_ID].MeshStatic[2].GetComponent<Renderer>().material = Cars[Car_ID].MaterialReplace[WheelInt];
        Cars[Car_ID].MeshStatic[3].GetComponent<Renderer>().material = Cars[Car_ID].MaterialReplace[WheelInt];

        // Values flow from the record into the components; the Power field feeds
        // Drivetrain.powerMultiplier.
        Cars[Car_ID].Vehicle.GetComponent<Drivetrain>().powerMultiplier = Cars[Car_ID].Power;
        // The front and rear Axles each get their own suspension rate, camber, brake torque and
        // handbrake torque, mapped one to one from the record.
        Cars[Car_ID].Vehicle.GetComponent<Axles>().frontAxle.suspensionRate = Cars[Car_ID].SuspensionFront;
        Cars[Car_ID].Vehicle.GetComponent<Axles>().rearAxle.suspensionRate = Cars[Car_ID].SuspensionRear;
        Cars[Car_ID].Vehicle.GetComponent<Axles>().frontAxle.camber = Cars[Car_ID].CamberFront;
        Cars[Car_ID].Vehicle.GetComponent<Axles>().rearAxle.camber = Cars[Car_ID].CamberRear;
        Cars[Car_ID].Vehicle.GetComponent<Axles>().frontAxle.brakeFrictionTorque = Cars[Car_ID].FrontMaximumBreakTorque;
        Cars[Car_ID].Vehicle.GetComponent<Axles>().rearAxle.brakeFrictionTorque = Cars[Car_ID].RearMaximumBreakTorque;
        Cars[Car_ID].Vehicle.GetComponent<Axles>().frontAxle.handbrakeFrictionTorque = Cars[Car_ID].FrontMaximumHandbreakBreakTorque;
        Cars[Car_ID].Vehicle.GetComponent<Axles>().rearAxle.handbrakeFrictionTorque = Cars[Car_ID].RearMaximumHandbreakBreakTorque;
        // Called only after every axle field has been written.
        Cars[Car_ID].Vehicle.GetComponent<CarDynamics>().SetWheelsParams();
    }
}
