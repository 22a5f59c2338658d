/*
 * Validates a house file under code "R": the shared base checks run first, then building-type
 * rules, then energy-upgrade checks. Each problem becomes an ERSFieldError appended to
 * FieldErrorList rather than an exception. The upgrade-priority step runs only after the upgrades
 * section and its component list are confirmed non-null. It flags the case where two upgrade
 * settings share a priority number.
 */
using ca.pelleria.gc.VELVARIX.HouseFileLibrary;
using ResourcesLibrary.ERSReports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BusinessObjects.ERS
{
    public class RURValidation : CommonValidation
    {
         public RURValidation(HouseFile h2kFile, ERSReportType reportType)
        {
            h2k = h2kFile;
            ValidationCommon("R");
            ValidationRUR(h2kFile,reportType);
        }

        private void ValidationRUR(HouseFile h2kFile, ERSReportType reportType)
        {
            // Uses non-short-circuit &, so all three comparisons are evaluated; any building type
            // other than Detached, Semi_Detached or Row yields critical C10023, with the message
            // text also used as the field name.
            if (h2kFile.House.Specifications.BuildingType != building_types.Detached & h2kFile.House.Specifications.BuildingType != building_types.Semi_Detached & h2kFile.House.Specifications.BuildingType != building_types.Row)
            {
                ERSFieldError field = new ERSFieldError();
                field.ErrorCode = "C10023";
                field.ErrorMessage = ERSMessages.C10023;
                field.FieldName = ERSMessages.C10023;
                field.ErrorLevel = ERSFieldError.enErrorLevel.Critical;
                FieldErrorList.Add(field);
            }

            // Independent of the check above: Row or Semi_Detached houses get an informational
            // R10004, but only when the requested report type is RUR.
            if (h2kFile.House.Specifications.BuildingType == building_types.Row || h2kFile.House.Specifications.BuildingType == building_types.Semi_Detached)
            {
                if( reportType == ERSReportType.RUR)
                {
                    ERSFieldError field = new ERSFieldError();
                    field.ErrorCode = "R10004";
                    field.ErrorMessage = ERSMessages.R10004;
                    field.FieldName = ERSMessages.R10004;
                    field.ErrorLevel = ERSFieldError.enErrorLevel.Information;
                    FieldErrorList.Add(field);
                }
                
            }

            // A missing upgrades section or component list is critical R10001 and ends validation
            // here, so UpgradePriority never runs in that case.
            if (h2kFile.EnergyUpgrades == null || h2kFile.EnergyUpgrades.Components == null)
            {
                FieldErrorList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Critical, "R10001", ERSMessages.R10001));
                return;
            }

            UpgradePriority();
        }

        private void UpgradePriority()
        {
            // Collects the priority of each upgrade setting that is present; absent settings add
            // nothing, so an empty list raises no error.
            List<int> priorityList = new List<int>();

            if (h2k.EnergyUpgrades.Settings.AirTightness != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.AirTightness.priority);

            if (h2k.EnergyUpgrades.Settings.CathedralCeilingsFlat != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.CathedralCeilingsFlat.priority);

            if (h2k.EnergyUpgrades.Settings.Ceilings != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.Ceilings.priority);

            if (h2k.EnergyUpgrades.Settings.Cooling != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.Cooling.priority);

            if (h2k.EnergyUpgrades.Settings.Doors != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.Doors.priority);

            if (h2k.EnergyUpgrades.Settings.Floor != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.Floor.priority);

            if (h2k.EnergyUpgrades.Settings.Foundation != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.Foundation.priority);

            if (h2k.EnergyUpgrades.Settings.Heating != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.Heating.priority);

            if (h2k.EnergyUpgrades.Settings.HotWater != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.HotWater.priority);

            if (h2k.EnergyUpgrades.Settings.MainWalls != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.MainWalls.priority);

            if (h2k.EnergyUpgrades.Settings.PhotovoltaicGeneration != null)
                priorityList.Add((int)h2k.EnergyUpgrades.Settings.PhotovoltaicGeneration.priority);

            // Groups equal priorities and keeps groups seen more than once; for example priorities
            // 1, 2, 2 give one group for 2 with count 2.
            var items = from m in priorityList
                        group m by m into g
                        let count = g.Count()
                        where count > 1 
                        select g;
            // A single R10002 is added however many priorities are duplicated.
            if (items.FirstOrDefault() != null)
            {
                FieldErrorList.Add(new ERSFieldError(ERSFieldError.enErrorLevel.Critical, "R10002", ERSMessages.R10002));
            }
        }
    }
}
