/*
 * Validates a house file under code "H". The shared base checks run first, then an air-change
 * check. That check records a critical field error when the operational annual air-change result
 * is missing or equals 5.5.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using System;

namespace BusinessObjects.ERS
{
    public class HOISValidation : CommonValidation
    {
        public HOISValidation(HouseFile h2kFile)
        {
            h2k = h2kFile;
            ValidationCommon("H");
            ValidationHOIS();
        }

        public void ValidationHOIS()
        {
            Validate_AirChange();
        }

        private void Validate_AirChange()
        {
            try
            {
                // The discarded read only probes the blower-test path; if any object along it is
                // null, the exception goes to the catch below and its message becomes the critical
                // error.
                _ = h2k.House.NaturalAirInfiltration.Specifications.BlowerTest.AirChangeRate;
                // The null check comes first because reading Total from a null rate would throw.
                if (resultOperational.Annual.AirChangeRate == null)
                    FieldErrorList.Add(new ERSFieldError(ResourcesLibrary.Labels.Air_Change, ERSFieldError.enErrorLevel.Critical, "", ResourcesLibrary.ErrorMessages.MISSING));
                else if (resultOperational.Annual.AirChangeRate.Total == 5.5m)
                    FieldErrorList.Add(new ERSFieldError(ResourcesLibrary.Labels.Air_Change, ERSFieldError.enErrorLevel.Critical, "", ResourcesLibrary.ErrorMessages.REJECT13));
            }
            catch (Exception ex)
            {
                FieldErrorList.Add(new ERSFieldError(ResourcesLibrary.Labels.Air_Change, ERSFieldError.enErrorLevel.Critical, "", ex.Message));
            }
        }
    }
}
