/*
 * Supplies fixed HDA server metadata through IProcessingProperties: the aggregate list, the
 * historian status and the item attribute list. Each property read builds a new array or object,
 * so changing one returned instance does not affect later reads. Attribute entries come from
 * HdaAttributeGenerator's explicit-text overload. Custom aggregate codes from a private enum are
 * cast into the Aggregate type and listed alongside the standard ones.
 */
using System;
using InSAT.OPC;
using FenlaVio.Opc.Hard;
using FenlaVio.Library.Com;

namespace FenlaVio.Opc.HDA.Temporary
{
	public class ProcPropertiesTestImpl: IProcessingProperties
	{
		/// <summary>
		/// The Attributes getter casts these values to int and uses them as ItemAttribute.Id.
		/// Renumbering a member changes the id reported for that attribute.
		/// </summary>
		public enum OpcHdaAttributeId
		{
			ValueType = 0,
			Description = 1,
			EngUnits = 2,
			Archiving = 3
		}

		/// <summary>
		/// These values only supply ids; the Aggregates getter casts them to Aggregate, and the
		/// enum itself is never exposed.
		/// </summary>
		private enum CustomAggregate
		{
			TimeBelowDeviceLimit = 5300,
			TimeBelowEmergeLimit = 5301,
			TimeBelowTechLimit = 5302,
			TimeNormal = 5303,
			TimeAboveTechLimit = 5304,
			TimeAboveEmergeLimit = 5305,
			TimeAboveDeviceLimit = 5306,
			IntegratorValue = 5400,
			IntegratorTime = 5401
		}

		/// <summary>
		/// Captured once when the type is initialized. Every HistorianStatus read reports this same
		/// StartTime, while CurrentTime is taken fresh on each read.
		/// </summary>
		public static DateTime startTime = DateTime.UtcNow;
		/// <summary>
		/// Агрегаты.Переопределение
		/// </summary>
		public HdaAggregate[] Aggregates
		{
			get
			{
				// The array size must match the sixteen assignments below. A slot left unassigned
				// would be returned as null.
				HdaAggregate[] aggregate = new HdaAggregate[16];

				aggregate[0] = new HdaAggregate(Aggregate.OPCTOTAL, "Total", "Всего");
				aggregate[1] = new HdaAggregate(Aggregate.OPCMAXIMUM, "Maximum", "Максимум");
				aggregate[2] = new HdaAggregate(Aggregate.OPCMAXIMUMACTUALTIME, "MaximumActualTime", "Время максимума");
				aggregate[3] = new HdaAggregate(Aggregate.OPCMINIMUM, "Minimum", "Минимум");
				aggregate[4] = new HdaAggregate(Aggregate.OPCMINIMUMACTUALTIME, "MinimumActualTime", "Время минимума");
				
				aggregate[5] = new HdaAggregate(Aggregate.OPCDURATIONGOOD, "DurationGood", "Время работы");
				aggregate[6] = new HdaAggregate(Aggregate.OPCAVERAGE, "Average", "Среднее");
				// From index 7 on, the ids are cast from CustomAggregate, so they are reported
				// together with the seven standard aggregates above.
				aggregate[7] = new HdaAggregate((Aggregate)CustomAggregate.TimeBelowDeviceLimit, "tLoDost++", "Время в состоянии \'Ниже нижнего достоверного\' нарастающим итогом");
				aggregate[8] = new HdaAggregate((Aggregate)CustomAggregate.TimeBelowEmergeLimit, "tLoAvar++", "Время в состоянии \'Ниже нижнего аварийного\' нарастающим итогом");
				aggregate[9] = new HdaAggregate((Aggregate)CustomAggregate.TimeBelowTechLimit, "tLoTech++", "Время в состоянии \'Ниже нижнего технологического\' нарастающим итогом");
				aggregate[10] = new HdaAggregate((Aggregate)CustomAggregate.TimeNormal, "tNorma++", "Время в состоянии \'Норма\' нарастающим итогом");
				aggregate[11] = new HdaAggregate((Aggregate)CustomAggregate.TimeAboveTechLimit, "tHiTech++", "Время в состоянии \'Выше верхнего технологического\' нарастающим итогом");
				aggregate[12] = new HdaAggregate((Aggregate)CustomAggregate.TimeAboveEmergeLimit, "tHiAvar++", "Время в состоянии \'Выше верхнего аварийного\' нарастающим итогом");
				aggregate[13] = new HdaAggregate((Aggregate)CustomAggregate.TimeAboveDeviceLimit, "tHiDost++", "Время в состоянии \'Выше верхнего достоверного\' нарастающим итогом");
				aggregate[14] = new HdaAggregate((Aggregate)CustomAggregate.IntegratorValue, "Total++", "Интегратор значения, нарастающий итогом от старта прибора");
				aggregate[15] = new HdaAggregate((Aggregate)CustomAggregate.IntegratorTime, "Time++", "Интегратор времени, нарастающий итогом от старта прибора");

				return aggregate;
			}
		}

		/// <summary>
		/// Состояния историка.Переопределение
		/// </summary>
		public HistorianStatus HistorianStatus
		{
			get
			{
				// A new status object is built on every read, so CurrentTime reflects the moment
				// of the call.
				HistorianStatus hs = new HistorianStatus();
				hs.StartTime = startTime;
				hs.CurrentTime = DateTime.UtcNow;
				hs.VendorInfo = "Northwind";
				hs.MajorVersion = 5;
				hs.MinorVersion = 1;
				return hs;
			}
		}

		/// <summary>
		/// Атрибуты тэга.Переопределение
		/// </summary>
		public ItemAttribute[] Attributes
		{
			get
			{				
				// Array order differs from the ids. Index 0 holds Description (id 1) and index 1
				// holds ValueType (id 0), so position and Id are not the same here.
				ItemAttribute[] attr = new ItemAttribute[4];
				attr[0] = HdaAttributeGenerator.CreateAttribute((int)OpcHdaAttributeId.Description, "Description", "Описание", VarType.String);
				attr[1] = HdaAttributeGenerator.CreateAttribute((int)OpcHdaAttributeId.ValueType, "ValueType", "Тип данных", VarType.Int16);
				attr[2] = HdaAttributeGenerator.CreateAttribute((int)OpcHdaAttributeId.EngUnits, "Units", "Единицы измерения", VarType.String);
				// Archiving is the only attribute given an empty description and a Boolean type.
				attr[3] = HdaAttributeGenerator.CreateAttribute((int)OpcHdaAttributeId.Archiving, "Archiving", "", VarType.Boolean);
				return attr;
			}
		}

		public IHdaProcessing Processing
		{
			get { return null; }
		}
	}
}
