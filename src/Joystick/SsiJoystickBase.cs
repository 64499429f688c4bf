using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Joystick;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Joystick
{
    /// <summary>Abstract base class for a <see cref="ISsiInterface"/> implementation for <see cref="ISsiJoystick"/>.</summary>
    public abstract class SsiJoystickBase : ISsiJoystick
    {
        private TurningState _turningState;

        /// <summary>
        /// The field is assigned directly so that no TurningStateChanged event fires during
        /// construction.
        /// </summary>
        protected SsiJoystickBase()
        {
            _turningState = TurningState.Off;
        }

        /// <summary>Called to retrieve which <see cref="JoystickTurnType"/> are supported by this instrument.</summary>
        /// <returns><see cref="IEnumerable{T}"/> of <see cref="JoystickTurnType"/></returns>
        public abstract IEnumerable<JoystickTurnType> ListSupportedTurnTypes();

        /// <summary>Called to create a related instance of <see cref="IJoystickTurn"/></summary>
        /// <param name="turnType"><see cref="JoystickTurnType"/></param>
        /// <returns>- <see cref="IJoystickTurn"/></returns>
        public abstract IJoystickTurn CreateTurn(JoystickTurnType turnType);

        /// <summary>
        ///     This Command enables the Joystick mode.
        /// </summary>
        public abstract void StartJoystick(IJoystickTurn turn);

        /// <summary>
        ///    This Command disables the Joystick mode.
        /// </summary>
        public abstract void StopJoystick();

        #region ISsiJoystick implementation

        /// <summary>Occurs if the state of the instrument turning changes.</summary>
        public virtual event EventHandler<TurningStateChangedEventArgs> TurningStateChanged;

        /// <summary>Gets the current state of Joystick turning mode. If the instrument is used as Layout instrument and rotation is requested the return value of this property is
        ///     <see cref="TurningState.Rotating" /></summary>
        public virtual TurningState TurningState
        {
            get { return _turningState; }
            // Raises TurningStateChanged synchronously on every assignment, even when the value is
            // unchanged.
            protected set
            {
                _turningState = value;
                OnTurningStateChanged(this, new TurningStateChangedEventArgs(value));
            }
        }

        #endregion
        #region Methods

        private void OnTurningStateChanged(object sender, TurningStateChangedEventArgs e)
        {
            // No-op when there are no subscribers. Handlers receive the sender passed in, which
            // the setter sets to this.
            if (TurningStateChanged != null)
                TurningStateChanged(sender, e);
        }

        /// <summary>Returns true if the joystick turn type is supported by the instrument.</summary>
        /// <param name="type">The joystick turn type which should be checked. See <see cref="JoystickTurnType" />.</param>
        /// <returns>True if the joystick turn type is supported otherwise false.</returns>
        public virtual bool IsSupported(JoystickTurnType type)
        {
            // Calls ListSupportedTurnTypes on every check; nothing is cached.
            return ListSupportedTurnTypes().Contains(type);
        }

        /// <summary>
        /// Runs StartJoystick through AsyncHelper. Pair it with EndStartJoystick, which passes the
        /// result to AsyncHelper.EndMethod.
        /// </summary>
        public virtual IAsyncResult BeginStartJoystick(IJoystickTurn turn, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StartJoystick, turn, callback, state);
        }

        /// <summary>
        /// Same as the three-argument overload with a null state object.
        /// </summary>
        public virtual IAsyncResult BeginStartJoystick(IJoystickTurn turn, AsyncCallback callback)
        {
            return BeginStartJoystick(turn, callback, null);
        }


        public virtual void EndStartJoystick(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }


        /// <summary>
        /// Runs StopJoystick through AsyncHelper; pair it with EndStopJoystick.
        /// </summary>
        public virtual IAsyncResult BeginStopJoystick(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(StopJoystick, callback, state);
        }

        public virtual IAsyncResult BeginStopJoystick(AsyncCallback callback)
        {
            return BeginStopJoystick(callback, null);
        }


        public virtual void EndStopJoystick(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <summary>Gets the <see cref="InterfaceType"/> for this implementation of <see cref="ISsiJoystick"/>.</summary>
        public InterfaceType InterfaceType { get { return InterfaceType.Joystick; } }
        #endregion

        /// <summary>
        /// Variable turns pass their axis speeds through unchanged. Preset turns become unit signs
        /// scaled by Speed. Any other Type yields zero on both axes. isOnFace1 affects presets
        /// only. For example, ForwardsRight with Speed 0.2 gives hor 0.2 and ver -0.2 on face 1,
        /// and ver 0.2 on face 2.
        /// </summary>
        protected static void MapJoystickTurnToDirection(IJoystickTurn turn, bool isOnFace1, out double horSpeed, out double verSpeed)
        {
            if (turn.Type == JoystickTurnType.VariableDirection)
            {
                // The cast trusts Type. An object reporting VariableDirection without implementing
                // the interface throws InvalidCastException.
                var variableTurn = (IJoystickTurnVariableDirection) turn;
                horSpeed = variableTurn.HorizontalSpeed;
                verSpeed = variableTurn.VerticalSpeed;
            }
            else if(turn.Type == JoystickTurnType.PresetDirection)
            {
                var presetTurn = (IJoystickTurnPresetDirection) turn;
                
                MapJoystickDirection(presetTurn.Preset, isOnFace1, out horSpeed, out verSpeed); 
                // Diagonal presets are not normalized: both axes get the full Speed.
                horSpeed = horSpeed*presetTurn.Speed;
                verSpeed = verSpeed*presetTurn.Speed;
            }
            else
            {
                horSpeed = 0.0d;
                verSpeed = 0.0d;
            }
        }

        /// <summary>
        /// Yields direction signs of -1, 0 or 1 per axis. Forwards is negative vertical on face 1.
        /// An undefined preset throws ArgumentOutOfRangeException.
        /// </summary>
        private static void MapJoystickDirection(DirectionPreset preset, bool isOnFace1, out double hSpeed, out double vSpeed)
        {
            switch (preset)
            {
                case DirectionPreset.Forwards:
                    hSpeed = 0.0d;
                    vSpeed = -1.0d;
                    break;

                case DirectionPreset.ForwardsRight:
                    hSpeed = 1.0d;
                    vSpeed = -1.0d;
                    break;

                case DirectionPreset.Right:
                    hSpeed = 1.0d;
                    vSpeed = 0.0d;
                    break;

                case DirectionPreset.BackwardsRight:
                    hSpeed = 1.0d;
                    vSpeed = 1.0d;
                    break;

                case DirectionPreset.Backwards:
                    hSpeed = 0.0d;
                    vSpeed = 1.0d;
                    break;

                case DirectionPreset.BackwardsLeft:
                    hSpeed = -1.0d;
                    vSpeed = 1.0d;
                    break;

                case DirectionPreset.Left:
                    hSpeed = -1.0d;
                    vSpeed = 0.0d;
                    break;

                case DirectionPreset.ForwardsLeft:
                    hSpeed = -1.0d;
                    vSpeed = -1.0d;
                    break;

                default:
                    throw new ArgumentOutOfRangeException("preset");
            }

            // On face 2 only the vertical sign flips; the horizontal sign is the same on both
            // faces.
            if (!isOnFace1)
            {
                vSpeed *= -1.0d;
            }
        }
    }
}
