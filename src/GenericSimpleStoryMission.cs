/*
 * A mission with no gameplay of its own: its first working frame calls Finish, so it goes straight
 * to completion and payment.
 */
using UnityEngine;
using MISANOR;

namespace ZENVOVIK
{
    public class GenericSimpleStoryMission : GenericMission
    {
        public GenericSimpleStoryMission()
        {

        }

        protected override void LoadGenericSpecifics()
        {

        }

       

        protected override void DoWorkingThings()
        {
            Finish();
        }
    }
}
