using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
using UnityEngine.EventSystems;


namespace UnityStandardAssets.CrossPlatformInput
{
    public class Joystick : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IDragHandler // Get information from the user touch or mouse and also unity specific stuff
    {
        /// <summary>
        /// Radius in pixels the knob may travel from its start; set to two height cells in Start.
        /// </summary>
        private int MovementRange; // The stick can only move a certain distance around your finger 

        public enum AxisOption
        {
            // Options for which axes to use
            Both, // Use both
            OnlyHorizontal, // Only horizontal
            OnlyVertical // Only vertical
        }

        public string horizontalAxisName = "Horizontal"; // The name given to the horizontal axis for the cross platform input
        public string verticalAxisName = "Vertical"; // The name given to the vertical axis for the cross platform input

        public AxisOption axesToUse = AxisOption.Both; // The options for the axes that the still will use

        Vector3 m_StartPos;
        bool m_UseX; // Toggle for using the x axis
        bool m_UseY; // Toggle for using the Y axis
        CrossPlatformInputManager.VirtualAxis m_HorizontalVirtualAxis; // Reference to the joystick in the cross platform input
        CrossPlatformInputManager.VirtualAxis m_VerticalVirtualAxis; // Reference to the joystick in the cross platform input

        private float angle;
        /// <summary>
        /// Same truncated 1/20 grid as GUI_script, so the stick start matches the layout script's
        /// joystick position.
        /// </summary>
        private float screenwidth = Screen.width/20;
        private float screenheight = Screen.height/20;

        void Start()
        {
            // Two height cells; on 720 high that is 72 pixels.
            MovementRange = (int)(2*screenheight);
            Vector3 joystickpos = transform.position;
            joystickpos.x = 17.7f*screenwidth;
            joystickpos.y = 4*screenheight;
            transform.position = joystickpos;
            // The start position must be captured after the move, because the axis values are
            // measured from it.
            m_StartPos = joystickpos;
            CreateVirtualAxes();
        }

        private void FixedUpdate() //for regular updates of the physics engine
        {
            // Dead zone radius as a fraction of full deflection.
            float angle_threshold = 0.6f;
            float y = CrossPlatformInputManager.GetAxisRaw("Vertical"); //jerky
            float x = CrossPlatformInputManager.GetAxisRaw("Horizontal"); //jerky

            // The factors of 10 cancel, so this is x²+y² > 0.36, i.e. the stick is pushed more
            // than 0.6 from centre.
            if(10*x*(10*x)+10*y*(10*y)> 10*angle_threshold*(10*angle_threshold))
            {
                // Runs with the angle from the previous tick, since the angle is only updated
                // below.
                joystickfunctions();
            }
            else
            {
                stopjoystickfunctions();
            }

            // Atan2 gives -180..180; it is mapped below to 0..360 so the sector checks can use
            // plain ranges.
            float angleRad = Mathf.Atan2(y, x);
            float angleDeg = angleRad * Mathf.Rad2Deg;
            if (angleDeg < 0)
            {
                angle = angleDeg + 360;
            }
            else
            {
                angle = angleDeg;
            }
        }

        // Update the virtual axes from the position of the stick
        public void UpdateVirtualAxes(Vector3 value)
        {
            // Scales the knob offset to about -1..1; a knob at the full 72-pixel radius to the
            // right gives a horizontal value of 1.
            var delta = m_StartPos - value;
            // The y sign is flipped here and x is negated when applied, so both axes come out
            // positive for right and up.
            delta.y = -delta.y;
            delta /= MovementRange;
            if (m_UseX)
            {
                m_HorizontalVirtualAxis.Update(-delta.x);
            }

            if (m_UseY)
            {
                m_VerticalVirtualAxis.Update(delta.y);
            }
        }

        /// <summary>
        /// Registers only the axes allowed by axesToUse; OnDestroy removes the same ones.
        /// </summary>
        void CreateVirtualAxes()
        {
            // set axes to use
            m_UseX = (axesToUse == AxisOption.Both || axesToUse == AxisOption.OnlyHorizontal);
            m_UseY = (axesToUse == AxisOption.Both || axesToUse == AxisOption.OnlyVertical);

            // create new axes based on axes to use
            if (m_UseX)
            {
                m_HorizontalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(horizontalAxisName);
                CrossPlatformInputManager.RegisterVirtualAxis(m_HorizontalVirtualAxis);
            }
            if (m_UseY)
            {
                m_VerticalVirtualAxis = new CrossPlatformInputManager.VirtualAxis(verticalAxisName);
                CrossPlatformInputManager.RegisterVirtualAxis(m_VerticalVirtualAxis);
            }
        }

        // If on a mobile platform then the joystick will follow the touch 
        public void OnPointerDown(PointerEventData data)
        {
            Vector3 newPos = Vector3.zero;

            if (m_UseX)
            {
                // Cast to int drops sub-pixel finger movement.
                int delta = (int)(data.position.x - m_StartPos.x); // e.g: delta is the distance between your finger and the start position of the joystick
                newPos.x = delta;
            }

            if (m_UseY)
            { 
                int delta = (int)(data.position.y - m_StartPos.y);
                newPos.y = delta;
            }
            // Clamps the offset to the movement radius so the knob never leaves the circle around
            // its start.
            transform.position = Vector3.ClampMagnitude(new Vector3(newPos.x, newPos.y, newPos.z), MovementRange) + m_StartPos;
            UpdateVirtualAxes(transform.position);
        }


        public void OnPointerUp(PointerEventData data)
        {
            transform.position = m_StartPos; // reset the joystick back to its start position
            UpdateVirtualAxes(m_StartPos);
        }


        public void OnDrag(PointerEventData data) // How the joystick moves around is your finger position
        {
            Vector3 newPos = Vector3.zero;

            if (m_UseX)
            {
                int delta = (int)(data.position.x - m_StartPos.x); // e.g: delta is the distance between your finger and the start position of the joystick
                newPos.x = delta;
            }

            if (m_UseY)
            {
                int delta = (int)(data.position.y - m_StartPos.y);
                newPos.y = delta;
            }
            transform.position = Vector3.ClampMagnitude(new Vector3(newPos.x, newPos.y, newPos.z), MovementRange) + m_StartPos; // This formula "traps" the joystick in a circle no matter how hard you press
            UpdateVirtualAxes(transform.position);
        }


        void OnDestroy()
        {
            if (m_UseX)
            {
                m_HorizontalVirtualAxis.Remove();
            }
            if (m_UseY)
            {
                m_VerticalVirtualAxis.Remove();
            }
        }

        /// <summary>
        /// Splits the circle into eight sectors: up and down drive joint1, left and right drive
        /// joint2, and the diagonals drive both.
        /// </summary>
        public void joystickfunctions()
        {
            // Bounds are strict, so exact angles such as 0, 60 or 90 match no sector and leave the
            // joints unchanged that tick.
            if(angle < 120 & angle > 60)
            {
                game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>(); 
                gs.joint1action(1.0f);
                gs.joint2action(0.0f);
            }

            if(angle < 300 & angle > 240)
            {
                game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>(); 
                gs.joint1action(-1.0f);
                gs.joint2action(0.0f);
            }

            if(angle < 60 & angle > 30)
            {
                game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>(); 
                gs.joint1action(1.0f);
                gs.joint2action(1.0f);
            }

            if(angle < 150 & angle > 120)
            {
                game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>(); 
                gs.joint1action(1.0f);
                gs.joint2action(-1.0f);
            }

            if(angle < 240 & angle > 210)
            {
                game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>(); 
                gs.joint1action(-1.0f);
                gs.joint2action(-1.0f);
            }

            if(angle < 330 & angle > 300)
            {
                game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>(); 
                gs.joint1action(-1.0f);
                gs.joint2action(1.0f);
            }

            if(angle < 210 & angle > 150)
            {
                game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>(); 
                gs.joint2action(-1.0f);
                gs.joint1action(0.0f);
            }

            // Right covers 330..360 and 0..30, wrapping across 0.
            if((angle < 30 & angle > 0) || (angle < 360 & angle > 330))
            {
                game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>(); 
                gs.joint2action(1.0f);
                gs.joint1action(0.0f);
            }
        }

        /// <summary>
        /// Below the dead zone both joints get 0, which is sent every physics tick.
        /// </summary>
        public void stopjoystickfunctions()
        {
            game_script gs = GameObject.Find("Main Camera").GetComponent<game_script>();
            gs.joint1action(0.0f);
            gs.joint2action(0.0f);
        }
        /// <summary>
        /// Same reset as OnPointerUp, for use when no pointer release comes.
        /// </summary>
        public void resetjoystick()
        {
            transform.position = m_StartPos;
            UpdateVirtualAxes(m_StartPos);
        }
    }
}
