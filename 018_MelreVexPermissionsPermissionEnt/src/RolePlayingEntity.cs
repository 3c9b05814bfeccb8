/*
 * Tracks whether a user plays a role as an own state that may override an inherited one, and
 * copies the result into the role's Playing flag. Only OverrideEnable and OverrideDisable are kept
 * as own states; any other value makes PlayingState fall back to the inherited state. IsChanged is
 * only a stored flag.
 */
namespace MelreVex.Permissions.PermissionEntitys
{
	using System;
	/// <summary>
	/// Summary description for RolePlayingEntity.
	/// </summary>
	[Serializable]
	public class RolePlayingEntity
	{	
		private RoleEntity _role;
		private bool _isChanged;
		private InheritState _playingState = InheritState.InheritDisable;
		private InheritState _playingInheritedState = InheritState.Stub;

		public RolePlayingEntity()
		{
			_isChanged = false;
		}

		public RolePlayingEntity(RoleEntity role)
		{
			_role = role;
			_isChanged = false;
		}

		public RolePlayingEntity(RoleEntity role, InheritState playingState)
		{
			_role = role;
			// Assigned straight to the field, so neither the override rule nor the role's Playing
			// flag is applied here.
			_playingState = playingState;
			_isChanged = false;
		}

		public RoleEntity Role
		{
			set{_role = value;}
			get{ return(_role);}
		}

		public bool IsChanged
		{
			set{_isChanged = value;}
			get{ return(_isChanged);}
		}

		public InheritState PlayingState
		{
			set
			{
				// Example: with inherited InheritEnable, setting Stub stores InheritEnable and
				// Playing becomes false, because only OverrideEnable counts as playing.
				if((InheritState.OverrideEnable == value) || (InheritState.OverrideDisable == value))
				{
					_playingState = value;
				}
				else
				{
					_playingState = _playingInheritedState;
				}
				if(InheritState.OverrideEnable == _playingState)
				{
					// Requires Role to be set, since the setter writes its Playing flag.
					_role.Playing = true;
				}
				else
				{
					_role.Playing = false;
				}
			}

			get{ return(_playingState);}
		}

		public InheritState PlayingInheritedState
		{
			set
			{
				_playingInheritedState = value;
				// Passes the new inherited state on only when no override is in place; that runs
				// the PlayingState setter, which also needs Role.
				if((InheritState.OverrideEnable != PlayingState) && (InheritState.OverrideDisable != PlayingState))
				{
					PlayingState = _playingInheritedState;
				}
			}

			get{ return(_playingInheritedState);}
		}
	}
}
