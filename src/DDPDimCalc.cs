/*
 * Answers three questions about a control valve package from lookup tables read through DimDB,
 * matching each table on the package's id fields. CvGetDDPCode finds the drawing code, going
 * through DDPCvL and then DDPM. CvGetPackageWeight adds up the weight rows for body, bonnet,
 * actuator and accessories. CvGetDDPDimensions reuses CvGetDDPCode, loads the package's named
 * sizes as variables into two Expression evaluators (inches and millimetres), and then evaluates
 * each formula mapped to that drawing. GetAccessories builds the accessory list that both the
 * weight and dimension queries use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace FenriMex
{
    [ComVisible(true), Guid("EBD04BD6-9E90-479F-8356-07AFA288D0CC"), ClassInterface(ClassInterfaceType.None)]
    public class DDPDimCalc : IDDPDimension
    {
        /// <summary>
        /// Set once by the constructor; every query goes through this one DimDB.
        /// </summary>
        DimDB db;

        /* the DDP program creates the class through COM: DimDB.mdb stands beside the assembly */
        public DDPDimCalc()
            : this("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" +
                   Path.Combine(Path.GetDirectoryName(typeof(DDPDimCalc).Assembly.Location), "DimDB.mdb"))
        { }

        /// <summary>
        /// The connection string goes to DimDB unchanged.
        /// </summary>
        public DDPDimCalc(string connectionInfo)
        {
            db = new DimDB(connectionInfo);
        }

        public bool CvGetDDPCode(ref ControlValvePkg pkg, ref int ddpid, ref string ddpcode, ref string ddpdesc)
        {
            // A lambda cannot capture a ref parameter, so the package is copied into a local for
            // the queries below.
            ControlValvePkg p = pkg;

            // All five ids must match; only the first matching row is used.
            DDPCvL cv = db.DDPCvL.Where(r => r.CvTypeID == p.cvType && r.CVSeriesID == p.cvSeries
                && r.FlowDirectionID == p.flowDirection && r.ActModelID == p.actModel
                && r.MountPositionID == p.mountPosition).AsEnumerable().FirstOrDefault();
            if (cv == null)
                return false;

            // A miss in either table returns false and leaves the three ref outputs as the caller
            // passed them.
            DDPM ddp = db.DDPM.Where(r => r.DDPID == cv.DDPID).AsEnumerable().FirstOrDefault();
            if (ddp == null)
                return false;

            // The outputs are written only after both lookups succeed.
            ddpid = ddp.DDPID;
            ddpcode = ddp.DDPCode;
            ddpdesc = ddp.DDPDesc;
            return true;
        }

        public bool CvGetPackageWeight(ref ControlValvePkg pkg, ref double wtLbs, ref double wtKg)
        {
            ControlValvePkg p = pkg;

            // Zeroed first, so a false return always reports 0 lb and 0 kg.
            wtLbs = 0.0;
            wtKg = 0.0;

            // Each matching row becomes a pair {imperial, metric}. The body rows are the only
            // required part.
            List<double[]> wts = db.BodyWeight.Where(r => r.ProductLine == p.cvSeriesS && r.InletSizeID == p.inletSize
                && r.BodySizeID == p.bodySize && r.OutletSizeID == p.outletSize
                && r.BodyRatingOptionGroupID == p.ratingOptionGroup && r.EndConnectionID == p.endConnection
                && r.FormID == p.bodyForm && r.TrimTypeID == p.trimType)
                .AsEnumerable().Select(r => new double[] { r.WtImperial, r.WtMetric }).ToList();
            // With no body weight the whole package fails. The bonnet, actuator and accessory
            // tables may match nothing and only add fewer pairs.
            if (wts.Count == 0)
                return false;

            // The bonnet size is matched against the package's bodySize.
            wts.AddRange(db.BonnetWeight.Where(r => r.ProductLine == p.cvSeriesS && r.BonnetSizeID == p.bodySize
                && r.BonnetRatingOptionGroupID == p.ratingOptionGroup && r.BonnetTypeID == p.bonnetType)
                .AsEnumerable().Select(r => new double[] { r.WtImperial, r.WtMetric }));

            // Every matching row from each actuator table is added. If two rows match, both are
            // counted.
            wts.AddRange(db.ActWeight.Where(r => r.ActModelID == p.actModel && r.ActSizeID == p.actSize
                && r.Handwheel == p.hasOverride)
                .AsEnumerable().Select(r => new double[] { r.WtImperial, r.WtMetric }));
            wts.AddRange(db.ActWeightCv.Where(r => r.ActModelID == p.actModel && r.ActSizeID == p.actSize
                && r.Handwheel == p.hasOverride && r.CvSeriesID == p.cvSeries)
                .AsEnumerable().Select(r => new double[] { r.WtImperial, r.WtMetric }));
            wts.AddRange(db.ActWeightSpring.Where(r => r.ActModelID == p.actModel && r.ActSizeID == p.actSize
                && r.SpringRangeID == p.springRange)
                .AsEnumerable().Select(r => new double[] { r.WtImperial, r.WtMetric }));
            wts.AddRange(db.ActWeightTravel.Where(r => r.ActModelID == p.actModel && r.ActSizeID == p.actSize
                && r.TravelID == p.actTravel && r.HandwheelID == p.manualOverride && r.VolumeChamberID == p.volumeChamber)
                .AsEnumerable().Select(r => new double[] { r.WtImperial, r.WtMetric }));
            wts.AddRange(db.ActWeightLimitstop.Where(r => r.ActModelID == p.actModel && r.ActSizeID == p.actSize
                && r.UpLimitStopID == p.upLimitStop && r.DownLimitStopID == p.downLimitStop)
                .AsEnumerable().Select(r => new double[] { r.WtImperial, r.WtMetric }));

            // One AccyWeight query runs for each accessory with a non-zero model id.
            foreach (Equipment accy in GetAccessories(p))
            {
                int type = (int)accy.accyType, model = accy.equipModelID;
                wts.AddRange(db.AccyWeight.Where(r => r.AccyTypeID == type && r.AccyModelID == model)
                    .AsEnumerable().Select(r => new double[] { r.WtImperial, r.WtMetric }));
            }

            // The two columns are summed separately and never converted between units. For
            // example, body {100, 45.4} plus bonnet {20, 9.1} gives 120 lb and 54.5 kg.
            wtLbs = wts.Sum(w => w[0]);
            wtKg = wts.Sum(w => w[1]);
            return true;
        }

        public DDPDimension[] CvGetDDPDimensions(ref ControlValvePkg pkg)
        {
            int ddpid = 0;
            string ddpcode = "", ddpdesc = "";

            // With no drawing code the method returns an empty array, not null.
            if (!CvGetDDPCode(ref pkg, ref ddpid, ref ddpcode, ref ddpdesc))
                return new DDPDimension[0];

            ControlValvePkg p = pkg;
            List<Equipment> accys = GetAccessories(p);
            // Accessory formulas below are matched on model id alone, without the accessory type.
            List<int> accyModels = accys.Select(a => a.equipModelID).ToList();

            // the package's named sizes
            List<MNDimension> sizes = db.BodyDim.Where(r => r.ProductLine == p.cvSeriesS && r.InletSizeID == p.inletSize
                && r.BodySizeID == p.bodySize && r.OutletSizeID == p.outletSize
                && r.BodyRatingOptionGroupID == p.ratingOptionGroup && r.BodyRatingEquivID == p.ratingEquiv
                && r.EndConnectionID == p.endConnection && r.BonnetTypeID == p.bonnetType && r.FormID == p.bodyForm
                && r.TrimTypeID == p.trimType && r.ActModelID == p.actModel && r.ActSizeID == p.actSize)
                .AsEnumerable().Select(r => new MNDimension { dimname = r.DimName, dimdesc = r.DimDesc, dimi = r.DimImperial, dimm = r.DimMetric }).ToList();
            // Actuator sizes are added whatever the valve body is.
            sizes.AddRange(db.ActDim.Where(r => r.ActModelID == p.actModel && r.ActSizeID == p.actSize)
                .AsEnumerable().Select(r => new MNDimension { dimname = r.DimName, dimdesc = r.DimDesc, dimi = r.DimImperial, dimm = r.DimMetric }));
            sizes.AddRange(db.ActDimSpring.Where(r => r.ActModelID == p.actModel && r.ActSizeID == p.actSize
                && r.SpringRangeID == p.springRange && r.HandwheelID == p.manualOverride)
                .AsEnumerable().Select(r => new MNDimension { dimname = r.DimName, dimdesc = r.DimDesc, dimi = r.DimImperial, dimm = r.DimMetric }));
            // Travel rows carry no description; only the name and the two values become variables.
            sizes.AddRange(db.ActDimTravel.Where(r => r.ActModelID == p.actModel && r.ActSizeID == p.actSize
                && r.TravelID == p.actTravel && r.HandwheelID == p.manualOverride && r.VolumeChamberID == p.volumeChamber)
                .AsEnumerable().Select(r => new MNDimension { dimname = r.DimName, dimdesc = "", dimi = r.DimImperial, dimm = r.DimMetric }));
            foreach (Equipment accy in accys)
            {
                int type = (int)accy.accyType, model = accy.equipModelID;
                // This table matches the actuator model by its text name (actModelS), not by its
                // id.
                sizes.AddRange(db.AccyDim.Where(r => r.ActModel == p.actModelS && r.ActSizeID == p.actSize
                    && r.AccyTypeID == type && r.AccyModelID == model)
                    .AsEnumerable().Select(r => new MNDimension { dimname = r.DimName, dimdesc = r.DimDesc, dimi = r.DimImperial, dimm = r.DimMetric }));
            }

            // the drawing's dimensions and their formulas
            var calcs = db.DDPDimCvMap.Where(r => r.DDPID == ddpid && r.CVSeriesID == p.cvSeries)
                .AsEnumerable().Select(r => new { id = r.DDPDimID, text = r.DDPDimCalcText }).ToList();
            // Formulas come from four maps, all keyed on the drawing id found above: valve series,
            // actuator model, actuator with or without handwheel, and accessory models.
            calcs.AddRange(db.DDPDimActMap.Where(r => r.DDPID == ddpid && r.ActModelID == p.actModel)
                .AsEnumerable().Select(r => new { id = r.DDPDimID, text = r.DDPDimCalcText }));
            calcs.AddRange(db.DDPDimActHwMap.Where(r => r.DDPID == ddpid && r.ActModelID == p.actModel && r.Handwheel == p.hasOverride)
                .AsEnumerable().Select(r => new { id = r.DDPDimID, text = r.DDPDimCalcText }));
            calcs.AddRange(db.DDPDimAccyMap.Where(r => r.DDPID == ddpid && accyModels.Contains(r.AccyModelID))
                .AsEnumerable().Select(r => new { id = r.DDPDimID, text = r.DDPDimCalcText }));

            // Both evaluators receive the same variable names, one with inch values and one with
            // millimetre values, so each formula is evaluated once per unit.
            Expression exprIN = new Expression(), exprMM = new Expression();
            foreach (MNDimension size in sizes)
            {
                // Every variable is set before any formula is evaluated in the query below.
                exprIN.setvar(size.dimname.ToUpper(), size.dimi);
                exprMM.setvar(size.dimname.ToUpper(), size.dimm);
            }

            List<int> dimIDs = calcs.Select(c => c.id).ToList();
            // The join to DDPDimM supplies the name, description and order (DDPDimSeq). A formula
            // with no DDPDimM row is dropped, and a dimension mapped from two tables appears
            // twice.
            return (from c in calcs
                    join m in db.DDPDimM.Where(r => dimIDs.Contains(r.DDPDimID)).AsEnumerable() on c.id equals m.DDPDimID
                    orderby m.DDPDimSeq
                    select new DDPDimension
                    {
                        dimName = m.DDPDimName,
                        dimDesc = m.DDPDimDesc,
                        dimIN = Calculate(exprIN, c.text),
                        dimMM = Calculate(exprMM, c.text)
                    }).ToArray();
        }

        /// <summary>
        /// The evaluator is shared across calls, so each call replaces its expression text and
        /// reads the new value after calculate().
        /// </summary>
        private static double Calculate(Expression expr, string text)
        {
            expr.expression = text;
            expr.calculate();
            return expr.exprvalue;
        }

        /* the package's accessories: each model id that is not 0 */
        private static List<Equipment> GetAccessories(ControlValvePkg p)
        {
            // The order is fixed. Each filter regulator records in mountType what it is mounted on
            // (the positioner or the transducer); all other accessories record ACCY_TYPE_NONE.
            List<Equipment> accys = new List<Equipment>();

            AddAccessory(accys, AccyTypeEnum.ACCY_TYPE_POSITIONER, p.posModel, p.posModelS, AccyTypeEnum.ACCY_TYPE_NONE);
            AddAccessory(accys, AccyTypeEnum.ACCY_TYPE_FILTER_REGULATOR, p.posAirsetModel, p.posAirsetModelS, AccyTypeEnum.ACCY_TYPE_POSITIONER);
            AddAccessory(accys, AccyTypeEnum.ACCY_TYPE_TRANSDUCER, p.xdModel, p.xdModelS, AccyTypeEnum.ACCY_TYPE_NONE);
            AddAccessory(accys, AccyTypeEnum.ACCY_TYPE_FILTER_REGULATOR, p.xdAirsetModel, p.xdAirsetModelS, AccyTypeEnum.ACCY_TYPE_TRANSDUCER);
            AddAccessory(accys, AccyTypeEnum.ACCY_TYPE_VOLUME_BOOSTER, p.vbModel, p.vbModelS, AccyTypeEnum.ACCY_TYPE_NONE);
            AddAccessory(accys, AccyTypeEnum.ACCY_TYPE_POSITION_SWITCH, p.psModel, p.psModelS, AccyTypeEnum.ACCY_TYPE_NONE);
            AddAccessory(accys, AccyTypeEnum.ACCY_TYPE_SOLENOID, p.solModel, p.solModelS, AccyTypeEnum.ACCY_TYPE_NONE);
            AddAccessory(accys, AccyTypeEnum.ACCY_TYPE_WIRELESS_ADAPTOR, p.waModel, p.waModelS, AccyTypeEnum.ACCY_TYPE_NONE);

            return accys;
        }

        private static void AddAccessory(List<Equipment> accys, AccyTypeEnum type, int modelID, string model, AccyTypeEnum mountType)
        {
            // Only the numeric id decides presence; the model name is not checked.
            if (modelID == 0)
                return;

            accys.Add(new Equipment
            {
                equipType = PartTypeEnum.PART_TYPE_ACCY,
                accyType = type,
                equipModelID = modelID,
                equipModel = model,
                mountType = mountType
            });
        }
    }
}
