/*
 * Supplies fixed processing properties for the HDA server: an aggregate list built once and cached
 * for the process, a historian status made fresh on each read, four item attributes and no
 * processing handler. The aggregate list is the static table of named aggregates followed by
 * twenty numbered state-time aggregates. Every status shares one start time, taken when the type
 * is initialized, while its current time is the time of the read.
 */
using InSAT.OPC;
using FenlaVio.Opc.Hard;

namespace FenlaVio.Opc.HDA
{
	public class ProccessingProperties : IProcessingProperties	
	{
		public ProccessingProperties()
		{
		}

        /// <summary>
        /// Each entry pairs an aggregate id with an English name and a Russian description. Their
        /// order here is the order of the first 17 entries of Aggregates.
        /// </summary>
        private static HdaAggregate[] otherAggregates = new HdaAggregate[] {
                                                                        new HdaAggregate(Aggregate.OPCHDA_TOTAL, "Total", "Всего"),
                                                                        new HdaAggregate(Aggregate.OPCHDA_MAXIMUM, "Maximum", "Максимум"),
                                                                        new HdaAggregate(Aggregate.OPCHDA_MAXIMUMACTUALTIME, "MaximumActualTime", "Время максимума"),
                                                                        new HdaAggregate(Aggregate.OPCHDA_MINIMUM, "Minimum", "Минимум"),
                                                                        new HdaAggregate(Aggregate.OPCHDA_MINIMUMACTUALTIME, "MinimumActualTime", "Время минимума"),
																		new HdaAggregate(Aggregate.OPCHDA_DURATIONGOOD, "DurationGood", "Время работы"),
                                                                        new HdaAggregate(Aggregate.OPCHDA_AVERAGE, "Average", "Среднее"),
                                                                        new HdaAggregate(Aggregate.OPCHDA_COUNT, "Count", "Количество записей"),
                                                                        new HdaAggregate(Aggregate.tLoDost_plpl, "tLoDost++", "Время в состоянии 'Ниже нижнего достоверного' нарастающим итогом"),
                                                                        new HdaAggregate(Aggregate.tLoAvar_plpl, "tLoAvar++", "Время в состоянии 'Ниже нижнего аварийного' нарастающим итогом"),
                                                                        new HdaAggregate(Aggregate.tLoTech_plpl, "tLoTech++", "Время в состоянии 'Ниже нижнего технологического' нарастающим итогом"),
                                                                        new HdaAggregate(Aggregate.tNorma_plpl, "tNorma++", "Время в состоянии 'Норма' нарастающим итогом"),
                                                                        new HdaAggregate(Aggregate.tHiTech_plpl, "tHiTech++", "Время в состоянии 'Выше верхнего технологического' нарастающим итогом"),
                                                                        new HdaAggregate(Aggregate.tHiAvar_plpl, "tHiAvar++", "Время в состоянии 'Выше верхнего аварийного' нарастающим итогом"),
                                                                        new HdaAggregate(Aggregate.tHiDost_plpl, "tHiDost++", "Время в состоянии 'Выше верхнего достоверного' нарастающим итогом"),
                                                                        new HdaAggregate(Aggregate.tMainAxis_plpl, "Total++", "Интегратор значения, нарастающий итогом от старта прибора"),
                                                                        new HdaAggregate(Aggregate.tSecondAxis_plpl, "Time++", "Интегратор времени, нарастающий итогом от старта прибора")
                                                                   };
		
		/// <summary>
		/// The ids 5500 through 5519 hold the twenty numbered state-time aggregates. The loop in
		/// Aggregates reaches each one by adding 0 to 19 to the first.
		/// </summary>
		private const Aggregate Time_InState_00 = (Aggregate)5500;
		private const Aggregate Time_InState_19 = (Aggregate)5519;
		/// <summary>
		/// Static cache for Aggregates. It is null until the first read and is then shared by every
		/// instance.
		/// </summary>
		private static HdaAggregate[] _Aggregates = null;

		public HdaAggregate[] Aggregates
		{
			get
			{
				// The list is built only on the first read, and every later read returns this same
				// array instance.
				if(_Aggregates == null)
				{
					System.Collections.ArrayList al = new System.Collections.ArrayList();
					
					al.AddRange(otherAggregates);

					// The bound of 20 must stay in step with Time_InState_00..Time_InState_19; the
					// name for i = 3 becomes "tTimeInState_3++".
					for(int i = 0; i < 20; i++)
						al.Add(new HdaAggregate(Time_InState_00 + i, string.Format("tTimeInState_{0}++", i), string.Format("Время  в состоянии '{0}' нарастающим итогом", i)));
					
					// Yields 37 entries: 17 from the table, then the numbered ones at indexes 17
					// to 36. For example, index 20 holds id 5503.
					_Aggregates = (HdaAggregate[]) al.ToArray(typeof(HdaAggregate)); 
				}
				
				return _Aggregates;
			}
		}

		public FenlaVio.Opc.Hard.HistorianStatus HistorianStatus
		{
			get
			{
				// A new object is made on each read, so changes a caller makes to it do not carry
				// over to later reads.
				FenlaVio.Opc.Hard.HistorianStatus status = new FenlaVio.Opc.Hard.HistorianStatus();

				status.StartTime = startTime;
				// This is UTC, like startTime, so the two can be compared directly.
				status.CurrentTime = System.DateTime.UtcNow;
				status.VendorInfo = "Alvavio";
				status.MajorVersion = 5;
				status.MinorVersion = 1;

				return status;
			}
		}

		/// <summary>
		/// Set in UTC when the type is initialized. It is public and writable, so assigning it
		/// changes the start time in every later status.
		/// </summary>
		public static System.DateTime startTime = System.DateTime.UtcNow;

		public FenlaVio.Opc.Hard.ItemAttribute[] Attributes
		{
			get
			{
				// A new array is made on every read. Each attribute's slot comes from
				// ItemAttributesWrapper.AttributeIndex, while the id stored in it comes from
				// OpcHdaAttributeId, so the two numberings are separate and each index must lie
				// within 0 to 3.
				ItemAttribute[] attributes = new ItemAttribute[4];
				attributes[(int)ItemAttributesWrapper.AttributeIndex.Description] = HdaAttributeGenerator.CreateAttribute((int)OpcHdaAttributeId.Description, 
																															"Description",
																															"Описание",
																															FenlaVio.Library.Com.VarType.VT_BSTR);

				// Typed VT_I2, a 16-bit signed integer variant.
				attributes[(int)ItemAttributesWrapper.AttributeIndex.ValueType] = HdaAttributeGenerator.CreateAttribute((int)OpcHdaAttributeId.ValueType,
																														"ValueType",
																														"Тип данных",
																														FenlaVio.Library.Com.VarType.VT_I2);

				attributes[(int)ItemAttributesWrapper.AttributeIndex.Units] = HdaAttributeGenerator.CreateAttribute((int)OpcHdaAttributeId.EngUnits,
																													"Units",
																													"Единицы измерения",
																													FenlaVio.Library.Com.VarType.VT_BSTR);
				// Archiving has an empty second label and the boolean type VT_BOOL.
				attributes[(int)ItemAttributesWrapper.AttributeIndex.Archiving] = HdaAttributeGenerator.CreateAttribute((int)OpcHdaAttributeId.Archiving,
																													"Archiving", "", 
																													FenlaVio.Library.Com.VarType.VT_BOOL);
				return attributes;
			}
		}

		public FenlaVio.Opc.Hard.IHdaProcessing Processing
		{
			// No processing handler is supplied, and every read returns null.
			get { return null; }
		}
	}
}
