/*
 * Keeps game-wide state in one lazily created object whose public fields any script reads and
 * writes through GameManager.Instance. It is a plain class rather than a component, so it belongs
 * to no scene object, and its field defaults apply once, when Instance is first read.
 */
using UnityEngine;
 
public class GameManager
 {
      private static GameManager instance = null;
 
      /// <summary>
      /// Private, so the only way to get an instance is the Instance property.
      /// </summary>
      private GameManager ()
      {
      }
 
      public static GameManager Instance
      {
         get
         {
            // The first read creates the object; every later read returns that same one.
            if (instance == null)
            {
               instance = new GameManager ();
            }
            return instance;
         }
      }
 
 		public bool b_FirstTimeGame = false;
 		public bool b_IsFirstTime = false;
 		public bool b_ratingDialogShown = false;
 		public bool b_OneDirtDone = false;
 		public bool b_TwoDirtDone = false;
 		public bool b_ThreeDirtDone = false;
 		public bool b_FourDirtDone = false;
 		public bool b_FiveDirtDone = false;
 		public bool b_SixDirtDone = false;
 		public bool b_DirstCompleted = false;
 		public bool b_SecondTyreDone = false;
 		public bool b_ThirdTyreDone = false;
 		public bool b_FirstTyreDone = false;
 		public bool b_AllTyreDone = false;
 		public bool b_SoapFirstPos = false;
 		public bool b_SoapCompleted = false;
 		public bool b_SoapUpdateStopper = false;
 		public bool b_WaterShowerDone = false;
 		public bool b_WaterShowerFirst = false;
 		public bool b_WaterCompleted = false;
 		public bool b_TowelDone = false;
 		public bool b_TowelCompleted = false;
 		public bool b_ShinerDone = false;
 		public bool b_ShinerCompleted = false;
 		public bool b_CrackFirstDone = false;
 		public bool b_CrackSecondDone = false;
 		public bool b_AllCrackDone = false;
 		public bool b_ExitDialogEnable = false;
 		public bool b_BtnEnabled = false;
 		
 		public int i_SelectedSticker = 0;
 		public int i_SelectedAddon = 0;
 		public int i_SelectedLight = 0;
 		public int i_SelectedSmiley = 0;
 		public int i_SelectedBg = 0;
 		public int i_TruckNo = 1;
 		public int i_TruckColorNo = 3;
 		public int i_SelectedCar = 1;
 		public int i_SelectedColor = 1;
 		public int i_SelectedTyre = 1;
 		
 		
 		public float f_StickerX = 0;
 		public float f_StickerY = 0;
 		public float f_SmileyX = 0;
 		public float f_SmileyY = 0;
 		public float f_AddonX = 0;
 		public float f_AddonY = 0;
 		public float f_SoapDummyValue = 0;
 		public float f_ShowerDummyValue = 0;
 		
 		
 		public string s_DialogObjectName = string.Empty;
 		
 		public Vector3 v_LastPosition = Vector3.zero;
 		public Vector3 v_CurrentPosition = Vector3.zero;
		/// <summary>
		/// The fields from here on are the step flags and counters that the scenes share.
		/// </summary>
		public bool isCarrotEnabled = false;
		public GameObject HandObject;
		/// <summary>
		/// Drag reads these to choose the hummer's target zone and clears each once its zone is
		/// reached; both start false, so no zone counts until something sets one.
		/// </summary>
		public bool hummer1Draggable,hummer2Draggable;
		/// <summary>
		/// Starts at 0; distance_formula adds one for each piece that lands on its target.
		/// </summary>
		public int bombsPlaced, scene5PiecesPlaced,scene6PiecesPlaced;
		public bool leverUpEnabled,leverDownEnabled;
}
