namespace BridaFen.PelvetroSDK2.TeltaLin.Helpers
{
 internal class  PortSelection
 {
  /// <summary>
  /// Arrays hold 101 slots but every loop only covers indexes 0 to 99, so the pool has 100 ports.
  /// </summary>
  static int[] PortNumber = new int[101];
  static bool[] IsInUse = new bool[101];

  //This method assigns consecutive port numbers starting at the seed
  internal static void Init(int SeedPortNumber)
  {
   // Seed 5000 gives ports 5000 to 5099; calling Init again also frees every slot.
   for (int i = 0; i <= 99; i++)
   {
    PortNumber[i] = SeedPortNumber + i;
    IsInUse[i] = false;
   }
  }

  //This method returns an unused port
  internal static int GetUnusedPortNumber()
  {
   // Declared outside the loop because the return below reads it after the loop ends.
   int i;
   for (i = 0; i <= 99; i++)
   {

    if (IsInUse[i] == false)
    {
     IsInUse[i] = true;
     return PortNumber[i];
    }
   }
   // Reached only when all 100 slots are taken; i is then 100 and the last array slot is returned.
   return PortNumber[i];
  }

  //This method sets the isinuse property of all ports to false 
  internal static void ClearAll()
  {
   for (int i = 0; i <= 99; i++)
   {
    IsInUse[i] = false;
   }

  }

  //This method sets the isinuse property of given port to false 
  internal static void ClearPort(int Port)
  {
   // A port outside the pool matches nothing and is left unchanged.
   for (int i = 0; i <= 99; i++)
   {
    if (PortNumber[i] == Port)
    {
     IsInUse[i] = false;
     break;
    }
   }
  }

  //This method sets the isinuse property of given port to true 
  internal static void MarkPortAsUsed(int Port)
  {
   for (int i = 0; i <= 99; i++)
   {
    if (PortNumber[i] == Port)
    {
     IsInUse[i] = true;
     break;
    }
   }
  }

  //This method checks whether the given port is in use
  internal static bool IsPortUsed(int Port)
  {
   for (int i = 0; i <= 99; i++)
   {
    if ((PortNumber[i] == Port) && (IsInUse[i] == true))
    {
     return true;
    }
   }
   return false;
  }

 }
}
