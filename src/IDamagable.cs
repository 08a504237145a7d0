/*
 * Interface for anything that takes a hit; DamageObject is a type parameter, not a class.
 */
using UnityEngine;

public interface IDamagable <DamageObject>
{
		void Hit (DamageObject DO);

}
