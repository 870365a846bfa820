using UnityEngine;

//For a more detailed explanation, go to the API reference:

//http://sixthsensegames.com/uts/doc/uts-API-reference.html


//This script shows how to access the different components of the UTS


public class touch : MonoBehaviour {
	
	/// <summary>
	/// These are indices into the controller's sticks and zones. Sticks and zones are numbered
	/// separately, so 0 names one of each.
	/// </summary>
	public const int STICK_WALK = 0; //for readability, so we can say 'GetStick( STICK_WALK )'
	public const int STICK_MOVE = 1; //instead of just 'GetStick(0)'

	public const int ZONE_FIRE = 0;
	public const int ZONE_ZOOM = 1;
	public const int ZONE_RELOAD = 2;
	public const int ZONE_AIM = 3;
	public const int ZONE_PAUSE = 4;
	public TouchController ctrl;
	
	
	void Update () {

		if(ctrl!=null) //only execute the following code when ctrl is really linked to an UTS. (if you don't want to use an UTS, you can for example directly set ctrl to null via the Inspector)
		{
			//local references to make it easier to access the UTS
			
			//sticks
			TouchStick walkStick = ctrl.GetStick( STICK_WALK );
			TouchStick moveStick = ctrl.GetStick( STICK_MOVE ); 
			
			//zones
			TouchZone fireZone = ctrl.GetZone( ZONE_FIRE );
			TouchZone zoomZone = ctrl.GetZone( ZONE_ZOOM );
			TouchZone reloadZone = ctrl.GetZone( ZONE_RELOAD );
			TouchZone aimZone = ctrl.GetZone( ZONE_AIM );
			TouchZone pauseZone = ctrl.GetZone( ZONE_PAUSE );





			//all functions for the sticks can be found in the API reference
			//http://sixthsensegames.com/uts/doc/uts-API-reference.html#TouchStick
			
			//to know how and if the given stick is currently controlled by the user, always use 'Pressed()'
			
			
			//first, we check how the stick is controlled
			if( walkStick.Pressed() ) //if the stick is not controlled, this is all senseless
			{
				// The values in these blocks are only read into locals, to show each call; nothing
				// here acts on them.
				Vector2 vec = walkStick.GetVec(); //get the position vector
				
				float tilt = walkStick.GetTilt(); //get the distance to the middle (this is generally normalized to values between 0 and 1
				
				float angle = walkStick.GetAngle(); //get the angle between the stick and the Y axis
				
				TouchStick.StickDir dir = walkStick.GetDigitalDir(true); //get the closest direction
				
				//create a vector3 with x and y coords taken from the stick. z is tilt by default or custom, if defined in parenthesis:
				Vector3 vec3d = walkStick.GetVec3d(false, 0f);
			}
			
			
			//second example, the same functions for the other stick
			
			if( moveStick.Pressed() ) //if the stick is controlled
			{
				Vector2 vec =  moveStick.GetVec();
				float tilt = moveStick.GetTilt();
				float angle = moveStick.GetAngle();
				TouchStick.StickDir dir =  moveStick.GetDigitalDir(true);
				Vector3 vec3d =  moveStick.GetVec3d(false, 0f);

			}





			//zones work a little bit differently, because they are saving some more data
			
			//all functions for the zones can be found in the API reference
			//http://sixthsensegames.com/uts/doc/uts-API-reference.html#TouchZone
			
			//to know how and if the given zone is currently controlled by the user, always check 'UniPressed()'.
			//'Uni' means, that there is not more than one touch controlling the zone.
			
			if( fireZone.UniPressed() ) //if the zone is controlled by 1 touch
			{
				// Touch duration, position and drag are read through the 'Multi' calls even though
				// UniPressed guarantees a single touch.
				float heldTime = fireZone.GetMultiTouchDuration();   //get how long the zone is controlled
				Vector2 pos = fireZone.GetMultiPos(); //even if there is only 1 touch, this function is still 'Multi'
				Vector2 delta = fireZone.GetMultiDragDelta(); //returns the distance travelled since the movement was registered
				Vector2 deltaPix = fireZone.GetMultiDragDelta(true); //same function as above, but this time, 'true' tells it to return the result in pixels, insead of relative values
			}
			
			
			//second example for zones, this time using 'JustUniPressed()'
			
			if( zoomZone.JustUniPressed() ) //if the zone just got pressed
			{ 
				// PIXEL asks for the start point in screen pixels rather than the default
				// coordinate system.
				Vector2 uniStart = zoomZone.GetUniStartPos( TouchCoordSys.PIXEL ); //returns the starting point of the first touch to this zone
			}
			
			//also, there is a third function:
			
			if( zoomZone.JustTapped() ) //returns 'true' if the zone has just been tapped
			{
				Vector2 tapPos = zoomZone.GetTapPos(); //returns the position the zone was tapped
			}
			
			
			//this time, we use a third zone
			
			if( reloadZone.JustUniPressed() ) //if the zone just got pressed
			{
				Vector2 startPos =  reloadZone.GetUniStartPos( TouchCoordSys.PIXEL ); //returns the starting point of the first touch to this zone
			}
			
			
			//zone #4
			
			if( aimZone.UniPressed() ) //when 'aimZone' is controlled by multiple touches, Unipressed will return false, and the following will respond accordingly. 
			{
				float heldTime =  aimZone.GetMultiTouchDuration();   //returns the duration the zone is pressed
				Vector2 pos =  aimZone.GetMultiPos();
				Vector2 delta =  aimZone.GetMultiDragDelta();
				Vector2 deltaPix =  aimZone.GetMultiDragDelta(true);
			}
			
			// Double taps are checked apart from UniPressed, so this can fire in a frame where
			// that block did not.
			if( aimZone.JustDoubleTapped() ) //if the zone has just been double tapped
			{
				Vector2 tapPos = aimZone.GetTapPos(); //returns the position the zone was tapped
			}
			
			if( pauseZone.JustUniPressed() ) //if the zone just got pressed
			{
				Vector2 startPos =  pauseZone.GetUniStartPos( TouchCoordSys.PIXEL ); //returns the starting point of the first touch to this zone
			}
		}
	}
}
