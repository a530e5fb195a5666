/*
 * Each frame, copies the state of the active InControl device onto UI images so a controller can
 * be checked by eye. Buttons show only while pressed, stick images move from their anchored
 * position by the stick vector, and trigger images stretch with trigger value. Pressing Escape
 * twice within a short interval quits the application.
 */
using UnityEngine;
using UnityEngine.UI;
using InControl;


        public class GamepadTestManager : MonoBehaviour
        {
                public Text deviceName;
                public Image Action1;
                public Image Action2;
                public Image Action3;
                public Image Action4;
                public Image LeftStick;
                public Image LeftStickButton;
                public Image RightStick;
                public Image RightStickButton;
                public Image DpadUp;
                public Image DpadDown;
                public Image DpadLeft;
                public Image DpadRight;
                public Image BumpLeft;
                public Image BumpRight;
                public Image ButtonBack;
                public Image ButtonStart;
                public Image LeftTrigger;
                public Image RightTrigger;

                /// <summary>
                /// Time of the previous Escape press, which is compared with the next press. It
                /// starts at zero, so a first press within exitTime seconds of startup also quits.
                /// </summary>
                float lastBackPressed;

                /// <summary>
                /// Offset for a fully deflected stick. With the default of 32, a vector of (1, 0)
                /// moves the stick image 32 units right.
                /// </summary>
                public float stickDistance = 32.0f;
                public float exitTime = 0.5f;


                void Update()
                {
                        deviceName.text = "'" + InputManager.ActiveDevice.Name + "'";

                        Action1.enabled = InputManager.ActiveDevice.Action1.IsPressed;
                        Action2.enabled = InputManager.ActiveDevice.Action2.IsPressed;
                        Action3.enabled = InputManager.ActiveDevice.Action3.IsPressed;
                        Action4.enabled = InputManager.ActiveDevice.Action4.IsPressed;

                        LeftStickButton.enabled = InputManager.ActiveDevice.LeftStickButton.IsPressed;
                        RightStickButton.enabled = InputManager.ActiveDevice.RightStickButton.IsPressed;

                        LeftStick.rectTransform.anchoredPosition = InputManager.ActiveDevice.LeftStick.Vector * stickDistance;
                        RightStick.rectTransform.anchoredPosition = InputManager.ActiveDevice.RightStick.Vector * stickDistance;

                        DpadUp.enabled = InputManager.ActiveDevice.DPadUp.IsPressed;
                        DpadDown.enabled = InputManager.ActiveDevice.DPadDown.IsPressed;
                        DpadLeft.enabled = InputManager.ActiveDevice.DPadLeft.IsPressed;
                        DpadRight.enabled = InputManager.ActiveDevice.DPadRight.IsPressed;

                        BumpLeft.enabled = InputManager.ActiveDevice.LeftBumper.IsPressed;
                        BumpRight.enabled = InputManager.ActiveDevice.RightBumper.IsPressed;

                        // The Back image follows the keyboard Escape key, not a device control.
                        ButtonBack.enabled = Input.GetKey( KeyCode.Escape );
                        // MenuWasPressed holds only on the frame the button goes down, so this
                        // image flashes for one frame instead of staying lit while the button is
                        // held.
                        ButtonStart.enabled = InputManager.ActiveDevice.MenuWasPressed;

                        // Y scale equals the trigger value, so the bar has zero height when the
                        // trigger value is zero.
                        LeftTrigger.rectTransform.localScale = new Vector3( 1.0f, InputManager.ActiveDevice.LeftTrigger.Value, 1.0f );
                        RightTrigger.rectTransform.localScale = new Vector3( 1.0f, InputManager.ActiveDevice.RightTrigger.Value, 1.0f );

                        if (Input.GetKeyDown( KeyCode.Escape ))
                        {
                                // Presses at 10.0 s and 10.3 s give 0.3, which is below the
                                // default 0.5, so the app quits. The timestamp is updated on every
                                // press, so a third press is measured from the second.
                                var duration = Time.time - lastBackPressed;
                                lastBackPressed = Time.time;

                                if (duration < exitTime)
                                {
                                        Application.Quit();
                                }
                        }
                }
        }
